/*
 * Maps the Idioma entity to table idioma in schema public with codigo as its only key, supplied by
 * the application; descricao is limited to 50 characters.
 */
namespace DAL.Mapping
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    using DAL.Mapping.Base;
    using Model;

    public class IdiomaMap : EntityTypeConfiguration<Idioma>, IMapping
    {
        public IdiomaMap()
        {
            this.HasKey(t => t.codigo); //ID PRIMARIA
            this.ToTable("idioma", "public");
            // None stops EF from expecting a database-generated codigo, so the caller sets it
            // before inserting.
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(50);
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
        }
    }
}
