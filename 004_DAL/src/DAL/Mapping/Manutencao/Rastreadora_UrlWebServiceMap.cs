using DAL.Mapping.Base;
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping.Manutencao
{
	/// <summary>
	/// Mapeia a entidade de Url Web Service da tabela public.rastreadora_urlwebservice para o objeto Rastreadora_UrlWebService
	/// </summary>
	public class Rastreadora_UrlWebServiceMap : EntityTypeConfiguration<Rastreadora_UrlWebService>, IMapping
	{
		/// <summary>
		/// Mapeia o objeto Rastreadora_UrlWebService
		/// </summary>
		public Rastreadora_UrlWebServiceMap()
		{
			// Primary Key
			this.HasKey(t => t.id);

			// Table & Column Mappings
			this.ToTable("rastreadora_urlwebservice", "public");

			// The key is assigned by the application; the database does not generate it.
			this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			this.Property(t => t.idrastreadora).HasColumnName("idrastreadora").IsRequired();
			// All four url columns may be null and only idrastreadora is required, so a row can
			// exist with no url at all.
			this.Property(t => t.urlproducao).HasColumnName("urlproducao");
			this.Property(t => t.urlhomologacao).HasColumnName("urlhomologacao");
			this.Property(t => t.urlproducaoalternativa).HasColumnName("urlproducaoalternativa");
			this.Property(t => t.urlhomologacaoalternativa).HasColumnName("urlhomologacaoalternativa");
		}
	}
}
