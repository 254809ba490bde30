/*
 * Records one received XML file with its message id, sender account and file name, and can point
 * at an XmlDocumentoEletronico. Its identity is grupo, empresa, filial and sequencia, in the same
 * order and label format as XmlDocumentoEletronico.
 */
namespace Model { using System; 
    using System.Text;
    
public class XmlRecebido : Model.Base.IModel
{

    public XmlRecebido()
    {

    }

    public int grupo { get; set; }

    public int empresa { get; set; }

    public int filial { get; set; }

    public long sequencia { get; set; }

    public Nullable<System.DateTime> dtinc { get; set; }

    public Nullable<System.DateTime> dtAlt { get; set; }

    public string idMensagem { get; set; }

    public Nullable<System.DateTime> dtMensagem { get; set; }

    public string contaEmailRemetente { get; set; }

    public string nomeArquivo { get; set; }

    /// <summary>
    /// Nullable, so a received entry need not point at any document.
    /// </summary>
    public Nullable<long> xmlDocumentoEletronico_id { get; set; }

    public virtual XmlDocumentoEletronico xmlDocumentoEletronico { get; set; }

    public string keyToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("grupo {0} ", this.grupo);
        sb.AppendFormat("empresa {0} ", this.empresa);
        sb.AppendFormat("filial {0} ", this.filial);
        sb.AppendFormat("sequencia {0} ", this.sequencia);
        return sb.ToString();
    }

    /// <summary>
    /// Uses the same index layout as XmlDocumentoEletronico.key(), but builds the array from this
    /// class's own lowercase fields.
    /// </summary>
    public object[] key()
    {
        object[] obj = new object[4];
        obj.SetValue(this.grupo, 0);
        obj.SetValue(this.empresa, 1);
        obj.SetValue(this.filial, 2);
        obj.SetValue(this.sequencia, 3);
        return obj;
    }
}

}
