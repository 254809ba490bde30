/*
 * Maps TabelaXmlCampo to table tabelaxml_campo in schema public with EF6's fluent API. It is keyed
 * by a single id, and idTabelaXml, nomeCampo and tipoCampoSql are required.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
	public class TabelaXmlCampoMap : EntityTypeConfiguration<TabelaXmlCampo>, IMapping
	{
		public TabelaXmlCampoMap()
		{
			#region configuração de chave primária

			HasKey(t => t.id);

			#endregion

			#region configuração de tabela e/ou esquema

			ToTable("tabelaxml_campo", "public");

			#endregion


			#region configurações de colunas

			// With None, EF never treats id as database-generated, even where its single-key
			// convention otherwise would, so the caller must assign id before inserting.
			Property(t => t.id)
				.HasColumnName("id")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			// The link to the parent table is only a required scalar here; no relationship is
			// configured in this class.
			Property(t => t.idTabelaXml)
				.HasColumnName("idtabelaxml")
				.IsRequired();

			Property(t => t.nomeCampo)
				.HasColumnName("nomecampo")
				.IsRequired();

			Property(t => t.tipoCampoSql)
				.HasColumnName("tipocamposql")
				.IsRequired();

			Property(t => t.dtinc)
				.HasColumnName("dtinc");

			Property(t => t.dtAlt)
				.HasColumnName("dtalt");

			Property(t => t.usuario)
				.HasColumnName("usuario");

			#endregion
		}
	}
}
