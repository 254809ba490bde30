/*
 * Maps the EdiAutomaticoLog entity onto the public.ediautomatico_log table with Entity Framework
 * 6's fluent API. It gives the entity a four-part key and ties each log row to a parent through
 * the first three parts of that key. The constructor holds all of the configuration, so EF applies
 * it when the instance is added to the model builder.
 */
using System.Data.Entity.ModelConfiguration;
using Model;
using DAL.Mapping.Base;

namespace DAL.Mapping
    {
    public class EdiAutomaticoLogMap : EntityTypeConfiguration<EdiAutomaticoLog>, IMapping
        {
        public EdiAutomaticoLogMap()
            {
            this.ToTable("ediautomatico_log", "public");

            // The key's property order sets the composite key's order. The first three parts are
            // reused as the foreign key below, so one parent can own many log rows that differ
            // only by sequenciaLog.
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaLog });

            // Setting generation to None on the key columns means EF sends the values as given on
            // insert. The caller must set all four before saving, for example grupo 1, empresa 2,
            // sequencia 7 and sequenciaLog 3.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaLog).HasColumnName("sequencialog").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // This is a plain column only; this class configures no relationship to the
            // programacao table.
            this.Property(t => t.sequenciaProgramacao).HasColumnName("sequenciaprogramacao");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            this.Property(t => t.situacaoArquivo).HasColumnName("situacaoarquivo");
            this.Property(t => t.situacaoEmail).HasColumnName("situacaoemail");
            this.Property(t => t.situacaoFtp).HasColumnName("situacaoftp");
            this.Property(t => t.dtEnvioArquivo).HasColumnName("dtenvioarquivo");
            this.Property(t => t.complemento).HasColumnName("complemento");
            this.Property(t => t.dtInclusao).HasColumnName("dtinclusao");
            this.Property(t => t.assuntoEmail).HasColumnName("assuntoemail");
            this.Property(t => t.textoEmail).HasColumnName("textoemail");
        

		// Foreign Keys
            this.HasRequired(t => t.sequencia)
                .WithMany(t => t.ediAutomaticoLog_sequencia)
                .HasForeignKey(d => new {d.grupo, d.empresa, d.sequencia_id });

        }
    }
}
