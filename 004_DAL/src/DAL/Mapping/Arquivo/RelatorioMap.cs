/*
 * Maps report definitions to table relatorio in schema arquivo, with an id the database generates
 * and required author, document type, name, EDI flag and inclusion date, while page size,
 * orientation and file details are optional.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class RelatorioMap : EntityTypeConfiguration<Relatorio>, IMapping
    {
        public RelatorioMap()
        {
            HasKey(t => t.id);

            ToTable("relatorio", "arquivo");
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            Property(t => t.autor).HasColumnName("autor").IsRequired();
            Property(t => t.tipoDocumento).HasColumnName("tipodocumento").IsRequired();
            // nomeRelatorio and descricao are capped at 255 characters, and only the name must be
            // present.
            Property(t => t.nomeRelatorio).HasColumnName("nomerelatorio").HasMaxLength(255).IsRequired();
            Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(255);
            Property(t => t.solicitante).HasColumnName("solicitante");
            Property(t => t.ediExportacao).HasColumnName("ediexportacao").IsRequired();
            Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            Property(t => t.extensaoArquivo).HasColumnName("extensaoarquivo");
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.altura).HasColumnName("altura");
            Property(t => t.largura).HasColumnName("largura");
            Property(t => t.orientacao).HasColumnName("orientacao");
            Property(t => t.tipoArquivo).HasColumnName("tipoarquivo");
            // The property ends in _id but the column is tipopapelimpressora; only the scalar
            // value is mapped, with no relationship to a paper type configured here.
            Property(t => t.tipoPapelImpressora_id).HasColumnName("tipopapelimpressora");
        }
    }
}
