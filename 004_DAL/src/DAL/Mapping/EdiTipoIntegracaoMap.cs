/*
 * Maps the EdiTipoIntegracao entity to public.editipointegracao with a single key that the caller
 * assigns and no relationships.
 */
namespace DAL.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    using Model;

    public class EdiTipoIntegracaoMap : EntityTypeConfiguration<EdiTipoIntegracao>, Base.IMapping
    {
        public EdiTipoIntegracaoMap()
        {
            // Primary Key
            this.HasKey(t => t.sequencia);

            // Table & Column Mappings
            this.ToTable("editipointegracao", "public");
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // Descriptions over 40 characters fail EF validation when saving.
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(40);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // Only ativoInativo is marked required here, while dtinativo has no such constraint.
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
        }
    }
}
