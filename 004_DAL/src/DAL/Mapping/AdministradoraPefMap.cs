/*
 * Maps the administradora entity to table public.administradorapef, keyed by a single codigo
 * column.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class AdministradoraPefMap : EntityTypeConfiguration<AdministradoraPef>, IMapping
    {
        public AdministradoraPefMap()
        {
            // Primary Key
            this.HasKey(t => t.codigo);

            // Table & Column Mappings
            this.ToTable("administradorapef", "public");
            // DatabaseGeneratedOption.None turns off the identity generation Entity Framework
            // would otherwise assume for a single key. Callers must set codigo themselves before
            // insert.
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.descricao).HasColumnName("descricao").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
        }
    }
}
