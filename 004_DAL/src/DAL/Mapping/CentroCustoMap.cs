/*
 * Configures Entity Framework to map CentroCusto to the "centrocusto" table in the "public"
 * schema, with a composite key and explicit column names.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;


namespace DAL.Mapping
{
    public class CentroCustoMap: EntityTypeConfiguration<CentroCusto>, IMapping
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CentroCustoMap"/> class.
        /// </summary>
        public CentroCustoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo_id, t.codigo });

            // Table & Column Mappings
            this.ToTable("centrocusto", "public");            

            // grupo_id and codigo together form the key, and the database generates neither, so
            // callers must set both before inserting.
            this.Property(t => t.grupo_id).HasColumnName("grupo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.codigo).HasColumnName("codigo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // The descricao column is capped at 50 characters.
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(50); ;

            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");

            // The three date properties are mapped by column name only, with no extra constraints.
            this.Property(t => t.dtinc).HasColumnName("dtinc");

            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
        }

    }
}
