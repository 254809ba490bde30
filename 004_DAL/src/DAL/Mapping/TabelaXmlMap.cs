/*
 * Maps TabelaXml to table tabelaxml in schema public. It uses a single id key that the application
 * assigns, with no required flags or length limits on the other columns.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
	public class TabelaXmlMap : EntityTypeConfiguration<TabelaXml>, IMapping
	{
		public TabelaXmlMap()
		{
			#region configuração de chave primária

			HasKey(t => t.id);

			#endregion

			#region configuração de tabela e/ou esquema

			ToTable("tabelaxml", "public");

			#endregion


			#region configurações de colunas

			// Because generation is off, two new rows saved with the same unassigned id collide on
			// the key.
			Property(t => t.id)
				.HasColumnName("id")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			Property(t => t.nomeTabela)
				.HasColumnName("nometabela");

			Property(t => t.dtinc)
				.HasColumnName("dtinc");

			Property(t => t.dtAlt)
				.HasColumnName("dtalt");

			Property(t => t.usuario)
				.HasColumnName("usuario");

			Property(t => t.principal)
				.HasColumnName("principal");

			#endregion
		}
	}
}
