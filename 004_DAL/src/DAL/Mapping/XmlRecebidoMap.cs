/*
 * Maps the XmlRecebido entity onto the xmlrecebido table in the public schema. It also ties each
 * received record to exactly one XmlDocumentoEletronico. The link reuses the record's own group,
 * company and branch key columns as part of the foreign key. As a result, a received record can
 * only refer to a document in the same group, company and branch.
 */
using DAL.Mapping.Base;
using Model;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class XmlRecebidoMap : EntityTypeConfiguration<XmlRecebido>, IMapping
    {

        public XmlRecebidoMap()
        {
            // The key is group, company, branch and sequence, all supplied by the application.
            HasKey(t => new { t.grupo, t.empresa, t.filial, t.sequencia });

            ToTable("xmlrecebido","public");
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.filial).HasColumnName("filial").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.idMensagem).HasColumnName("idmensagem");
            Property(t => t.dtMensagem).HasColumnName("dtmensagem");
            Property(t => t.contaEmailRemetente).HasColumnName("contaemailremetente");
            Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            // This column holds the referenced document's sequence value, not a full key.
            Property(t => t.xmlDocumentoEletronico_id).HasColumnName("xmldocumentoeletronico");

            // The foreign key properties are matched by position to the document's key (Grupo,
            // Empresa, Filial, sequencia). For example, grupo 1, empresa 2, filial 3 and
            // xmlDocumentoEletronico_id 10 resolve to the document whose sequencia is 10 in that
            // group, company and branch. HasRequired makes the link mandatory.
            HasRequired(r => r.xmlDocumentoEletronico)
            .WithMany(d => d.xmlRecebido_xmlDocumentoEletronico)
            .HasForeignKey(fk => new { fk.grupo, fk.empresa, fk.filial, fk.xmlDocumentoEletronico_id });

        }
    }
}
