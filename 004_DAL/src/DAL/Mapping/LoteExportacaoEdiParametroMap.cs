/*
 * Configures, through Entity Framework 6 code-first mapping, how LoteExportacaoEdiParametro rows
 * are stored in public.loteexportacaoedi_parametro. The class sets a four-part key and the column
 * names. It also links each row to a required parent through the first three key columns.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class LoteExportacaoEdiParametroMap : EntityTypeConfiguration<LoteExportacaoEdiParametro>, IMapping
    {
        public LoteExportacaoEdiParametroMap()
        {
            // Setting DatabaseGeneratedOption.None below means the application must supply all
            // four key parts.
            HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaParametro });

            ToTable("loteexportacaoedi_parametro", "public");
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The scalar sequencia_id maps to column "sequencia", while sequencia is the
            // navigation to the parent.
            Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.sequenciaParametro).HasColumnName("sequenciaparametro").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.nome).HasColumnName("nome");
            Property(t => t.descricao).HasColumnName("descricao");
            Property(t => t.valor).HasColumnName("valor");

            // The foreign key reuses key columns grupo, empresa and sequencia, so a row cannot
            // move to another parent without changing its key.
            HasRequired(t => t.sequencia).WithMany(d => d.loteExportacaoEdiParametro_sequencia)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.sequencia_id });
        }
    }
}
