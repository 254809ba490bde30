/*
 * Maps PreXmlNfeTransportadora to the prexmlnfe_transportadora table in the public schema with
 * Entity Framework. It sets the key, the column names, the text lengths and a required reference
 * to the parent record, whose preXmlNfeTransportadora collection holds this row.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.ImportacaoModelo;

namespace DAL.Mapping
{
    public class PreXmlNfeTransportadoraMap : EntityTypeConfiguration<PreXmlNfeTransportadora>, IMapping
    {
        public PreXmlNfeTransportadoraMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_transportadora", "public");
            // The database does not generate id, so callers set it before saving.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe");
            this.Property(t => t.modalidadeFrete).HasColumnName("modalidadefrete");
            // codigo and nome are NOT NULL and capped at 20 and 40 characters, while the other
            // length-capped columns here are optional.
            this.Property(t => t.codigo).HasColumnName("codigo").IsRequired().HasMaxLength(20);
            this.Property(t => t.nome).HasColumnName("nome").IsRequired().HasMaxLength(40);
            this.Property(t => t.inscricaoEstadual).HasColumnName("inscricaoestadual").HasMaxLength(15);
            this.Property(t => t.endereco).HasColumnName("endereco").HasMaxLength(60);
            this.Property(t => t.nomeMunicipio).HasColumnName("nomemunicipio");
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);

            // Relationships
            this.HasRequired(t => t.idPreXmlNfe)
                .WithMany(t => t.preXmlNfeTransportadora)
                .HasForeignKey(t => t.idPreXmlNfe_id);
        }
    }
}
