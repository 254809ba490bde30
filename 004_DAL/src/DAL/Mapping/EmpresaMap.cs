/*
 * Configures how Entity Framework maps the Empresa entity onto the empresa table in the public
 * schema: a composite key, column names, string length limits and a required link to its grupo.
 * The constructor holds all of this configuration.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class EmpresaMap : EntityTypeConfiguration<Empresa>, IMapping
    {
        public EmpresaMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo_id, t.codigo });

            // Table & Column Mappings
            this.ToTable("empresa", "public");
            // Neither key part is generated by the database, so both grupo_id and codigo must be
            // set before an insert.
            this.Property(t => t.grupo_id).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.nome).HasColumnName("nome").HasMaxLength(60);
            this.Property(t => t.cnpj).HasColumnName("cnpj").HasMaxLength(8);
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.logoMarca).HasColumnName("logomarca").HasMaxLength(255);
            this.Property(t => t.temporizadorBrowses).HasColumnName("temporizadorbrowses");
            this.Property(t => t.temporizadorMensagens).HasColumnName("temporizadormensagens");
            this.Property(t => t.homePage).HasColumnName("homepage").HasMaxLength(80);
            // This is the only column explicitly marked required here; the other columns follow
            // their property types.
            this.Property(t => t.utilizarMensagens).HasColumnName("utilizarmensagens").IsRequired();
            this.Property(t => t.chaveSistema).HasColumnName("chavesistema");
            this.Property(t => t.login).HasColumnName("login").HasMaxLength(11);
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.sigla).HasColumnName("sigla").HasMaxLength(10);

            // Relationships
            this.HasRequired(t => t.grupo)
                .WithMany(t => t.empresa_grupo)
                .HasForeignKey(d => d.grupo_id);

        }
    }
}
