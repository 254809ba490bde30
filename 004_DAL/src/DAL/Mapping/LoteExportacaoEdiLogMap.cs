/*
 * Maps LoteExportacaoEdiLog to table loteexportacaoedi_log and ties each log row to its parent
 * LoteExportacaoEdi. A row is keyed by the parent's three key values plus sequencialog, so one lot
 * can hold many log lines numbered 1, 2, 3.
 */
namespace DAL.Mapping
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    using DAL.Mapping.Base;
    using Model;

    public class LoteExportacaoEdiLogMap : EntityTypeConfiguration<LoteExportacaoEdiLog>, IMapping
    {
        public LoteExportacaoEdiLogMap()
        {
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaLog });

            this.ToTable("loteexportacaoedi_log", "public");
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // sequenciaLog is assigned by the caller, like the other key parts; it only needs to
            // be unique within one grupo, empresa and sequencia.
            this.Property(t => t.sequenciaLog).HasColumnName("sequencialog").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.tipoValidacao).HasColumnName("tipovalidacao");
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.complemento).HasColumnName("complemento");
            // HasRequired makes every log row need a parent. The foreign key reuses the first
            // three key columns and must list them in the order of the parent's key (grupo,
            // empresa_id, sequencia); swapping them would pair the wrong columns.
            this.HasRequired(t => t.sequencia)
                .WithMany(d => d.loteExportacaoEdiLog_sequencia)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.sequencia_id });
        }
    }
}
