/*
 * Maps the XmlDocumentoEletronico entity onto the xmldocumentoeletronico table in the public
 * schema. The constructor sets the key, excludes several properties from persistence, and then
 * binds each persisted property to a lowercase column. It also sets length limits and required
 * flags, which EF checks when changes are saved. The one-to-many link to received records is set
 * up from the other side, in XmlRecebidoMap, through the xmlRecebido_xmlDocumentoEletronico
 * collection.
 */
using DAL.Mapping.Base;
using Model;
using Model.Base;
using System.Data.Entity.ModelConfiguration;
using Model.Enums;

namespace DAL.Mapping
{
    public class XmlDocumentoEletronicoMap : EntityTypeConfiguration<XmlDocumentoEletronico>, IMapping
    {
        public XmlDocumentoEletronicoMap()
        {
            // The key is group, company, branch and sequence. XmlRecebidoMap's foreign key points
            // at these same four values in this same order.
            HasKey(t => new { t.Grupo, t.Empresa, t.Filial, t.sequencia });

            ToTable("xmldocumentoeletronico","public");
            // The ignored properties have no column. They exist only in memory, and their values
            // are lost on each save and reload.
            Ignore(i => i.Unidade);
            Ignore(i => i.DiferenciadorNumeroSequencia);
            // Serie is ignored here, but the lowercase serie is mapped further down. C# names are
            // case-sensitive, so these are two separate properties, and only serie is stored.
            Ignore(i => i.Serie);
            Ignore(i => i.NumeroSequencia);
            Ignore(i => i.Situacao);
            Ignore(i => i.ErroImportacao);
            Ignore(i => i.Cancelado);
            Property(t => t.Grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.Empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.Filial).HasColumnName("filial").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.TipoDocumento).HasColumnName("tipodocumento");
            // When a string exceeds a HasMaxLength limit, EF validation rejects it before any SQL
            // is sent. This one allows 20 characters.
            Property(t => t.CnpjCpfCodigoEmissor).HasColumnName("cnpjcpfcodigoemissor").HasMaxLength(20);
            Property(t => t.versaoLayout).HasColumnName("versaolayout").HasMaxLength(7);
            Property(t => t.ChaveAcesso).HasColumnName("chaveacesso");
            Property(t => t.conteudoXml).HasColumnName("conteudoxml");
            Property(t => t.usuarioMark).HasColumnName("usuariomark");
            Property(t => t.dtCancelamento).HasColumnName("dtcancelamento");
            Property(t => t.numeroProtocoloCancelamento).HasColumnName("numeroprotocolocancelamento");
            Property(t => t.motivoCancelamento).HasColumnName("motivocancelamento").HasMaxLength(250);
            // IsRequired makes EF treat null as a validation error on save and create the column
            // as NOT NULL. The same applies to operacao, geradoDocumentoIdee and
            // cancelarDocumentoIdee.
            Property(t => t.tipoInclusao).HasColumnName("tipoinclusao").IsRequired();
            Property(t => t.operacao).HasColumnName("operacao").IsRequired();
            Property(t => t.cnpjCpfCodigoDestinatario).HasColumnName("cnpjcpfcodigodestinatario").HasMaxLength(20);
            Property(t => t.razaoSocialDestinatario).HasColumnName("razaosocialdestinatario").HasMaxLength(60);
            Property(t => t.ufDestinatario).HasColumnName("ufdestinatario").HasMaxLength(3);
            Property(t => t.ufEntrega).HasColumnName("ufentrega").HasMaxLength(3);
            Property(t => t.veiculo).HasColumnName("veiculo").HasMaxLength(7);
            Property(t => t.cfop).HasColumnName("cfop");
            Property(t => t.serie).HasColumnName("serie");
            // DtEmissao is stored in a column named dataemissao, not dtemissao, so a search by the
            // property name will not find the column.
            Property(t => t.DtEmissao).HasColumnName("dataemissao");
            Property(t => t.numeroDocumento).HasColumnName("numerodocumento");
            Property(t => t.pesoBruto).HasColumnName("pesobruto");
            Property(t => t.pesoLiquido).HasColumnName("pesoliquido");
            Property(t => t.nossaOrdem).HasColumnName("nossaordem");
            Property(t => t.remessa).HasColumnName("remessa");
            Property(t => t.numeroEmbarque).HasColumnName("numeroembarque");
            Property(t => t.geradoDocumentoIdee).HasColumnName("geradodocumentoidee").IsRequired();
            Property(t => t.cancelarDocumentoIdee).HasColumnName("cancelardocumentoidee").IsRequired();
            Property(t => t.numeroPedidoRemetente).HasColumnName("numeropedidoremetente").HasMaxLength(20);
            Property(t => t.numeroPedidoDestinatario).HasColumnName("numeropedidodestinatario").HasMaxLength(20);
            Property(t => t.numeroRomaneio).HasColumnName("numeroromaneio");
            Property(t => t.cnpjCpfCodigotransPortador).HasColumnName("cnpjcpfcodigotransportador").HasMaxLength(20);
            Property(t => t.quantidadeVolumes).HasColumnName("quantidadevolumes");
            Property(t => t.modalidadeFrete).HasColumnName("modalidadefrete");
            Property(t => t.ot).HasColumnName("ot");
        }
    }
}
