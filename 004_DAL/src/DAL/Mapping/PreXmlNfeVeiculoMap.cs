/*
 * Maps PreXmlNfeVeiculo to the prexmlnfe_veiculo table in the public schema, setting its key, its
 * columns and a required link to the parent record's preXmlNfeVeiculo collection through
 * idprexmlnfe.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.ImportacaoModelo;

namespace DAL.Mapping
{
    public class PreXmlNfeVeiculoMap : EntityTypeConfiguration<PreXmlNfeVeiculo>, IMapping
    {
        public PreXmlNfeVeiculoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_veiculo", "public");
            // The database does not generate id, so each vehicle row needs a value assigned by the
            // caller.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe");
            // placa is mandatory and limited to 7 characters.
            this.Property(t => t.placa).HasColumnName("placa").IsRequired().HasMaxLength(7);
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);
            this.Property(t => t.rntc).HasColumnName("rntc");

            // Relationships
            this.HasRequired(t => t.idPreXmlNfe)
                .WithMany(t => t.preXmlNfeVeiculo)
                .HasForeignKey(t => t.idPreXmlNfe_id);
        }
    }
}
