/*
 * Configures how Entity Framework maps PreXmlNfeTotal to the prexmlnfe_total table in the public
 * schema: its key, its column names and a required link to a parent record through idprexmlnfe.
 * The constructor does all the work, and it takes effect once the configuration is added to the
 * model builder.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.ImportacaoModelo;

namespace DAL.Mapping
{
    public class PreXmlNfeTotalMap : EntityTypeConfiguration<PreXmlNfeTotal>, IMapping
    {
        public PreXmlNfeTotalMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_total", "public");
            // With DatabaseGeneratedOption.None the database does not create id, so code must
            // assign a unique value before inserting.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe").IsRequired();
            this.Property(t => t.valorTotalProduto).HasColumnName("valortotalproduto");
            this.Property(t => t.valorTotalFrete).HasColumnName("valortotalfrete");
            this.Property(t => t.valorTotalSeguro).HasColumnName("valortotalseguro");
            this.Property(t => t.valorTotalDesconto).HasColumnName("valortotaldesconto");
            this.Property(t => t.valorTotalNotaFiscal).HasColumnName("valortotalnotafiscal");

            // Relationships
            this.HasRequired(t => t.idPreXmlNfe)
                .WithMany(t => t.preXmlNfeTotal)
                .HasForeignKey(t => t.idPreXmlNfe_id);
        }
    }
}
