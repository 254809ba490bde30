/*
 * Configures Entity Framework 6 to map the EdiAutomaticoProgramacaoParametro entity to the
 * public.ediautomatico_programacao_parametro table. The constructor sets a five-part composite key
 * and maps each property to its lowercase column. It then ties every row to its parent through the
 * first four key parts, which also serve as the foreign key. As a result, a parameter row only
 * exists under one parent, and nomeParametro tells the rows under that parent apart.
 */
namespace DAL.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    using Model;

    public class EdiAutomaticoProgramacaoParametroMap : EntityTypeConfiguration<EdiAutomaticoProgramacaoParametro>, Base.IMapping
    {
        public EdiAutomaticoProgramacaoParametroMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia, t.sequenciaProgramacao_id, t.nomeParametro });

            // Table & Column Mappings
            this.ToTable("ediautomatico_programacao_parametro", "public");
            // The database does not generate these key columns, so the caller must set all five
            // before inserting.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaProgramacao_id).HasColumnName("sequenciaprogramacao").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.nomeParametro).HasColumnName("nomeparametro").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.tipo).HasColumnName("tipo");
            this.Property(t => t.valorParametro).HasColumnName("valorparametro");
            this.Property(t => t.quantidadeDias).HasColumnName("quantidadedias");
            this.Property(t => t.comBoOpcao).HasColumnName("comboopcao");
            this.Property(t => t.comBoRetorno).HasColumnName("comboretorno");
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.tipoData).HasColumnName("tipodata");
            this.Property(t => t.mascaraData).HasColumnName("mascaradata");

            // Relationships
            this.HasRequired(t => t.sequenciaProgramacao)
                .WithMany(d => d.ediAutomaticoProgramacaoParametro_sequenciaProgramacao)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.sequencia, d.sequenciaProgramacao_id });
        }
    }
}
