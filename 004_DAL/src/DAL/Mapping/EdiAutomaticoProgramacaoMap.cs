/*
 * Maps EdiAutomaticoProgramacao onto public.ediautomatico_programacao with EF6's fluent API. The
 * key is grupo, empresa, sequencia and sequenciaProgramacao, and the first three link each row to
 * a required parent. Each row holds seven required weekday columns plus hora, dia, mes, ano,
 * tempotela and temporefresh.
 */
using System.Data.Entity.ModelConfiguration;
using Model;
using DAL.Mapping.Base;

namespace DAL.Mapping
    {
    public class EdiAutomaticoProgramacaoMap : EntityTypeConfiguration<EdiAutomaticoProgramacao>, IMapping
        {
        public EdiAutomaticoProgramacaoMap()
            {
            this.ToTable("ediautomatico_programacao", "public");

            // The fourth key part tells apart several programacao rows under one parent. For
            // example, (1, 2, 7, 1) and (1, 2, 7, 2) share the parent (1, 2, 7).
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaProgramacao });

            // Generation is set to None, so all four key values must be assigned in code before
            // insert.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaProgramacao).HasColumnName("sequenciaprogramacao").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // Each weekday column is required, so EF validation rejects a null in any of the seven
            // on save.
            this.Property(t => t.segunda).HasColumnName("segunda").IsRequired();
            this.Property(t => t.terca).HasColumnName("terca").IsRequired();
            this.Property(t => t.quarta).HasColumnName("quarta").IsRequired();
            this.Property(t => t.quinta).HasColumnName("quinta").IsRequired();
            this.Property(t => t.sExta).HasColumnName("sexta").IsRequired();
            this.Property(t => t.sabado).HasColumnName("sabado").IsRequired();
            this.Property(t => t.domingo).HasColumnName("domingo").IsRequired();
            this.Property(t => t.hora).HasColumnName("hora");
            this.Property(t => t.dia).HasColumnName("dia");
            this.Property(t => t.mes).HasColumnName("mes");
            this.Property(t => t.ano).HasColumnName("ano");
            this.Property(t => t.tempotela).HasColumnName("tempotela");
            this.Property(t => t.temporefresh).HasColumnName("temporefresh");
        

		// Foreign Keys
            this.HasRequired(t => t.sequencia)
                .WithMany(t => t.ediAutomaticoProgramacao_sequencia)
                .HasForeignKey(d => new {d.grupo, d.empresa, d.sequencia_id });

        }
    }
}
