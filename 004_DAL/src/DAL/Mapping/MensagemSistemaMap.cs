/*
 * Configures Entity Framework to map system messages onto the public.mensagemsistema table, keyed
 * by the pair of type and code, with lower-case column names.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class MensagemSistemaMap : EntityTypeConfiguration<Model.MensagemSistema>, IMapping
    {
        public MensagemSistemaMap()
        {
            // Two rows may share a code only if their type differs, and this key order is the
            // order that foreign keys referring to this entity must follow.
            this.HasKey(t => new { t.tipopropriedaDe, t.codigo });

            this.ToTable("mensagemsistema", "public");
            // With None, EF inserts the value the caller sets instead of expecting the database to
            // generate it.
            this.Property(t => t.tipopropriedaDe).HasColumnName("tipopropriedade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

        }
    }
}
