/*
 * Maps the VeiculoMotorista entity onto the veiculo_motorista table in the public schema for
 * Entity Framework 6. The constructor holds all of the setup and runs once when the map is built.
 * A row is identified by vehicle, group, company, document code and link together. The application
 * must supply all five key values, because none of them is generated by the database.
 */
using DAL.Mapping.Base;
using Model;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class VeiculoMotoristaMap : EntityTypeConfiguration<VeiculoMotorista>, IMapping
    {
        public VeiculoMotoristaMap()
        {
            // The key has five parts, so the same vehicle can hold several rows: one for each
            // combination of group, company, cnpjCpfCodigo and vinculo_id.
            HasKey(t => new { t.veiculo_id, t.grupo, t.empresa, t.cnpjCpfCodigo, t.vinculo_id });

            ToTable("veiculo_motorista","public");
            // Key columns are set to DatabaseGeneratedOption.None, so EF sends the values the code
            // supplies on insert and does not wait for the database to generate them.
            Property(t => t.veiculo_id).HasColumnName("veiculo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(7);
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // Strings longer than 20 characters fail EF's MaxLength validation on save.
            Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            Property(t => t.vinculo_id).HasColumnName("vinculo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            Property(t => t.padrao).HasColumnName("padrao");
            Property(t => t.dtinativo).HasColumnName("dtinativo");
        }

    }
}
