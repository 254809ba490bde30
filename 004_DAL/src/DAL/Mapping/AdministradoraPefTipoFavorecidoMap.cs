/*
 * Maps the favorecido types of each administradora to table
 * public.administradorapef_tipofavorecido. Rows are keyed by the owning codigo plus a short type
 * code, and each row is linked back to its required codigo parent. The configuration entity refers
 * to these rows through two-part foreign keys of the same shape.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class AdministradoraPefTipoFavorecidoMap : EntityTypeConfiguration<AdministradoraPefTipoFavorecido>, IMapping
    {
        public AdministradoraPefTipoFavorecidoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.codigo_id, t.tipoFavorecido });

            // Table & Column Mappings
            this.ToTable("administradorapef_tipofavorecido", "public");
            // As in the configuration map, the scalar is named codigo_id and stored in column
            // "codigo" so that the navigation can keep the name codigo.
            this.Property(t => t.codigo_id).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Key part limited to 5 characters; the same code may repeat under different codigo
            // values, because only the pair must be unique.
            this.Property(t => t.tipoFavorecido).HasColumnName("tipofavorecido").HasMaxLength(5).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(20);
            // codigoInterno is required, while descricao (at most 20 characters) and both dates
            // may be left null.
            this.Property(t => t.codigoInterno).HasColumnName("codigointerno").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            // Relationships
            this.HasRequired(t => t.codigo)
                .WithMany(t => t.administradoraPefTipoFavorecido_codigo)
                .HasForeignKey(d => d.codigo_id);

        }
    }
}
