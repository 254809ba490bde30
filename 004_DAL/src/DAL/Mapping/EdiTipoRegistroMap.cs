/*
 * Configures the mapping of EdiTipoRegistro to editipo_registro: a four-part key set by the
 * caller, column names and length limits, and a required parent reached through codigo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using Model;

namespace DAL.Mapping
{
    public class EdiTipoRegistroMap : EntityTypeConfiguration<EdiTipoRegistro>, Base.IMapping
    {
        public EdiTipoRegistroMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.codigo_id, t.sequencia  });

            // Properties
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Property codigo_id is bound to column "codigo", because codigo is the navigation to
            // the parent configured below.
            this.Property(t => t.codigo_id).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // codigoRegistro and registroPai share the 8-character limit, and EF validation
            // rejects longer strings on save.
            this.Property(t => t.codigoRegistro).HasColumnName("codigoregistro").IsRequired().HasMaxLength(8);

            this.Property(t => t.dtinc).HasColumnName("dtinc");

            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(200);

            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.registroPai).HasColumnName("registropai").HasMaxLength(8);

            this.Property(t => t.tipoRegistro).HasColumnName("tiporegistro").IsRequired();

            // Table
            this.ToTable("editipo_registro", "public");

            // The three-column foreign key is matched by position to the parent's key. It also
            // forms the leading part of this entity's own key, so a record stays tied to the
            // parent whose values it carries.
            this.HasRequired(t => t.codigo)
                .WithMany(d => d.ediTipoRegistro_codigo)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.codigo_id });
        }
    }
}
