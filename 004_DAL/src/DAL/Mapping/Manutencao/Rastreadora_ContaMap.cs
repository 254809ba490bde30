/*
 * Maps accounts to public.rastreadora_conta. Each row ties idrastcfg, group, company and
 * idrastreadora to a required account code, with optional description, integration code and
 * account type description and code.
 */
using DAL.Mapping.Base;
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping.Manutencao
{
	/// <summary>
	/// Mapeia a entidade de Conta Rastreadora da tabela public.rastreadora_conta para o objeto Rastreadora_Conta
	/// </summary>
	public class Rastreadora_ContaMap : EntityTypeConfiguration<Rastreadora_Conta>, IMapping
	{
		/// <summary>
		/// Mapeia o objeto Rastreadora_Conta
		/// </summary>
		public Rastreadora_ContaMap()
		{
			// Primary Key
			this.HasKey(t => t.id);

			// Table & Column Mappings
			this.ToTable("rastreadora_conta", "public");

			// The id is required and not generated by the database, so the caller must supply a
			// unique value before inserting.
			this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			this.Property(t => t.idrastcfg).HasColumnName("idrastcfg").IsRequired();
			this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
			this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
			this.Property(t => t.idrastreadora).HasColumnName("idrastreadora").IsRequired();
			this.Property(t => t.codigoconta).HasColumnName("codigoconta").IsRequired();
			this.Property(t => t.descricao).HasColumnName("descricao");
			// The integration code and the account type fields are plain optional columns with no
			// relationship configured.
			this.Property(t => t.codigointegracao).HasColumnName("codigointegracao");
			this.Property(t => t.tipocontadescricao).HasColumnName("tipocontadescricao");
			this.Property(t => t.tipocontacodigo).HasColumnName("tipocontacodigo");

			// The inclusion date must be set on insert, while the alteration date may be empty.
			this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
			this.Property(t => t.dtalt).HasColumnName("dtalt");
		}
	}
}
