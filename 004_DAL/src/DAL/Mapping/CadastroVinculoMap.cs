/*
 * Maps the CadastroVinculo entity onto public.cadastro_vinculo with the Entity Framework 6 fluent
 * API. It gives the entity a four-part key that the application supplies and a required link to
 * the unit the row is allocated to.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class CadastroVinculoMap : EntityTypeConfiguration<CadastroVinculo>, Base.IMapping
    {
        public CadastroVinculoMap()
        {
            // Key order matters because DbSet.Find takes values as grupo, empresa,
            // cnpjCpfCodigo_id, vinculo_id. All four parts use DatabaseGeneratedOption.None, so
            // the caller must set each of them before insert.
            this.HasKey(t => new { t.grupo, t.empresa, t.cnpjCpfCodigo_id, t.vinculo_id });

            this.ToTable("cadastro_vinculo", "public");
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.cnpjCpfCodigo_id).HasColumnName("cnpjcpfcodigo").HasMaxLength(20).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.vinculo_id).HasColumnName("vinculo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.incluidoManualmente).HasColumnName("incluidomanualmente");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.funcionario).HasColumnName("funcionario").IsRequired();
            this.Property(t => t.trabalhaOficina).HasColumnName("trabalhaoficina").IsRequired();
            this.Property(t => t.filialAlocado).HasColumnName("filialalocado");
            this.Property(t => t.unidadeAlocado_id).HasColumnName("unidadealocado");

            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // The column name keeps the lower-case rule, so motivoInAtivacao maps to
            // motivoinativacao.
            this.Property(t => t.motivoInAtivacao).HasColumnName("motivoinativacao");

            // The foreign key reuses grupo and empresa from the primary key, so a row can point
            // only to a unit in its own grupo and empresa. For example, values 1, 2, 3, 4 for
            // grupo, empresa, filialAlocado and unidadeAlocado_id select the unit keyed (1, 2, 3,
            // 4).
            this.HasRequired(t => t.unidadeAlocado)
                .WithMany(d => d.cadastroVinculo_unidadeAlocado)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.filialAlocado, d.unidadeAlocado_id });
        }
    }
}
