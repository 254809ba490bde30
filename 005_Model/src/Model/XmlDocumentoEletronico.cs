/*
 * Describes one electronic document XML record that extends Documento and links to its XmlRecebido
 * entries through a collection. Grupo, Empresa and Filial are not declared here, so they come from
 * Documento. key() and keyToString() combine those three with sequencia into a four-part identity.
 */
namespace Model { using System; 
    using System.Collections.Generic; 
    using System.Text;
    using Model.Base;
    
public class XmlDocumentoEletronico : Documento, Model.Base.IModel
{

    /// <summary>
    /// Starts geradoDocumentoIdee and emissaoterceiro at 2 instead of the int default 0 and leaves
    /// cancelarDocumentoIdee at 0. It also creates an empty list, so callers can add XmlRecebido
    /// entries without a null check.
    /// </summary>
    public XmlDocumentoEletronico()
    {
        this.geradoDocumentoIdee = 2;
        this.emissaoterceiro = 2;
        this.xmlRecebido_xmlDocumentoEletronico = new List<Model.XmlRecebido>();
    }

    public string serie { get; set; }

    public long sequencia { get; set; }

    public Nullable<System.DateTime> dtinc { get; set; }

    public Nullable<System.DateTime> dtAlt { get; set; }

    public string versaoLayout { get; set; }

    public string conteudoXml { get; set; }

    public Nullable<int> usuarioMark { get; set; }

    public Nullable<System.DateTime> dtCancelamento { get; set; }

    public Nullable<long> numeroProtocoloCancelamento { get; set; }

    public string motivoCancelamento { get; set; }

    public int tipoInclusao { get; set; }

    public short operacao { get; set; }

    public string cnpjCpfCodigoDestinatario { get; set; }

    public string razaoSocialDestinatario { get; set; }

    public string ufDestinatario { get; set; }

    public string ufEntrega { get; set; }

    public string veiculo { get; set; }

    public Nullable<int> cfop { get; set; }

    public Nullable<int> numeroDocumento { get; set; }

    public Nullable<decimal> pesoBruto { get; set; }

    public Nullable<decimal> pesoLiquido { get; set; }

    public string nossaOrdem { get; set; }

    public string remessa { get; set; }

    public string numeroEmbarque { get; set; }

    public int geradoDocumentoIdee { get; set; }

    public int cancelarDocumentoIdee { get; set; }

    public string numeroPedidoRemetente { get; set; }

    public string numeroPedidoDestinatario { get; set; }

    public string numeroRomaneio { get; set; }

    public string cnpjCpfCodigotransPortador { get; set; }

    public Nullable<decimal> quantidadeVolumes { get; set; }

    public Nullable<int> modalidadeFrete { get; set; }

    public string ot { get; set; }

    public int emissaoterceiro { get; set; }

    public virtual ICollection<XmlRecebido> xmlRecebido_xmlDocumentoEletronico { get; set; }

    /// <summary>
    /// Uses the inherited Grupo, Empresa and Filial in the same order as key(), so the result reads
    /// "grupo 1 empresa 2 filial 3 sequencia 10 " with a trailing space.
    /// </summary>
    public string keyToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("grupo {0} ", this.Grupo);
        sb.AppendFormat("empresa {0} ", this.Empresa);
        sb.AppendFormat("filial {0} ", this.Filial);
        sb.AppendFormat("sequencia {0} ", this.sequencia);
        return sb.ToString();
    }

    /// <summary>
    /// Fills a four-slot array at fixed indexes 0 to 3, and callers that match keys by position
    /// rely on this order.
    /// </summary>
    public object[] key()
    {
        object[] obj = new object[4];
        obj.SetValue(this.Grupo, 0);
        obj.SetValue(this.Empresa, 1);
        obj.SetValue(this.Filial, 2);
        obj.SetValue(this.sequencia, 3);
        return obj;
    }
}

}
