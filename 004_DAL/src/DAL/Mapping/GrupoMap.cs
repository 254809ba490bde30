/*
 * Maps the Grupo entity to table grupo in schema public, keyed by the single column codigo, which
 * the application supplies rather than the database. The text columns carry length limits that
 * become part of the EF model.
 */
namespace DAL.Mapping
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    using DAL.Mapping.Base;
    using Model;

    public class GrupoMap : EntityTypeConfiguration<Grupo>, IMapping
    {
        public GrupoMap()
        {
            this.HasKey(t => t.codigo); //ID PRIMARIA
            this.ToTable("grupo", "public");
            // With DatabaseGeneratedOption.None, EF inserts whatever codigo the entity holds, so a
            // new Grupo needs a codigo not already present in the table.
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.nome).HasColumnName("nome").HasMaxLength(60);
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // Both formatacao columns are limited to 22 characters, while nome allows 60.
            this.Property(t => t.formatacaoCodigoEstruturalPlanoConta).HasColumnName("formatacaocodigoestruturalplanoconta").HasMaxLength(22);
            this.Property(t => t.gerarReduzidoPlanoConta).HasColumnName("gerarreduzidoplanoconta");
            this.Property(t => t.formatacaoCodigoEstruturalCentroCusto).HasColumnName("formatacaocodigoestruturalcentrocusto").HasMaxLength(22);
            this.Property(t => t.gerarCodigoCentroCusto).HasColumnName("gerarcodigocentrocusto");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.instituicaoPlanoReferencialPadrao).HasColumnName("instituicaoplanoreferencialpadrao");
        }
    }
}
