/*
 * Maps vehicles to public.rastreadora_veiculo. Each row links idrastcfg, group, company and
 * idrastreadora to a required antenna number; idrastcta, description and integration code are
 * optional.
 */
using DAL.Mapping.Base;
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping.Manutencao
{
	/// <summary>
	/// Mapeia a entidade de Veiculo Rastreadora da tabela public.rastreadora_veiculo para o objeto Rastreadora_Veiculo
	/// </summary>
	public class Rastreadora_VeiculoMap : EntityTypeConfiguration<Rastreadora_Veiculo>, IMapping
	{
		/// <summary>
		/// Mapeia o objeto Rastreadora_Veiculo
		/// </summary>
		public Rastreadora_VeiculoMap()
		{
			// Primary Key
			this.HasKey(t => t.id);

			// Table & Column Mappings
			this.ToTable("rastreadora_veiculo", "public");

			// The id is required and assigned by the application, since the database does not
			// generate it.
			this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			this.Property(t => t.idrastcfg).HasColumnName("idrastcfg").IsRequired();
			// Unlike the other identifiers, idrastcta is not marked required, so a vehicle can be
			// saved without it.
			this.Property(t => t.idrastcta).HasColumnName("idrastcta");
			this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
			this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
			this.Property(t => t.idrastreadora).HasColumnName("idrastreadora").IsRequired();
			this.Property(t => t.numeroantena).HasColumnName("numeroantena").IsRequired();
			this.Property(t => t.descricao).HasColumnName("descricao");
			this.Property(t => t.codigointegracao).HasColumnName("codigointegracao");

			this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
			this.Property(t => t.dtalt).HasColumnName("dtalt");
		}
	}
}
