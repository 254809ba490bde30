/*
 * Maps EdiExportacaoParametro to public.ediexportacao_parametro, where every row belongs to one
 * EdiExportacao. Rows are keyed by the parent's sequencia plus their own sequenciaParametro. The
 * relationship below links each row to that parent.
 */
namespace DAL.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    using Model;

    public class EdiExportacaoParametroMap : EntityTypeConfiguration<EdiExportacaoParametro>, Base.IMapping
    {
        public EdiExportacaoParametroMap()
        {
            // Primary Key
            this.HasKey(t => new { t.sequencia_id, t.sequenciaParametro });

            // Table & Column Mappings
            this.ToTable("ediexportacao_parametro", "public");
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaParametro).HasColumnName("sequenciaparametro").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.nome).HasColumnName("nome");
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.opcoes).HasColumnName("opcoes");
            this.Property(t => t.mascara).HasColumnName("mascara");
            this.Property(t => t.preenchimentoObrigatorio).HasColumnName("preenchimentoobrigatorio").IsRequired();
            this.Property(t => t.valorPadrao).HasColumnName("valorpadrao");

            // Relationships
            this.HasRequired(t => t.sequencia)
                .WithMany(d => d.ediExportacaoParametro_sequencia)
                .HasForeignKey(d => d.sequencia_id);
        }
    }
}
