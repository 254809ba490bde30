/*
 * Maps the additional-information text of a pre-imported NF-e onto
 * public.prexmlnfe_informacoesadicionais, with each row belonging to a PreXmlNfe parent.
 */
using Model.ImportacaoModelo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class PreXmlNfeInformacoesAdicionaisMap : EntityTypeConfiguration<PreXmlNfeInformacoesAdicionais>, Base.IMapping
    {
        public PreXmlNfeInformacoesAdicionaisMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_informacoesadicionais", "public");

            // The application assigns the key, not the database. Inserting without setting it
            // stores the property's default value.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe").IsRequired();
            // informacoescomplementar must be present, while observacaocontribuinte may be null.
            // Neither column has a length limit in the model.
            this.Property(t => t.informacoesComplementar).HasColumnName("informacoescomplementar").IsRequired();
            this.Property(t => t.observacaoContribuinte).HasColumnName("observacaocontribuinte");

            this.HasRequired(d => d.idPreXmlNfe)
                .WithMany(d => d.preXmlNfeInformacoesAdicionais)
                .HasForeignKey(d => d.idPreXmlNfe_id);
        }
    }
}
