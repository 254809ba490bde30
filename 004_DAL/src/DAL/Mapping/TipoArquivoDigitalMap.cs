/*
 * Maps TipoArquivoDigital to table tipoarquivodigital in schema public, keyed by grupo, empresa_id
 * and codigo. None of the key parts is database-generated, so the application supplies all three.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
	public class TipoArquivoDigitalMap : EntityTypeConfiguration<TipoArquivoDigital>, IMapping
	{
		public TipoArquivoDigitalMap()
		{
			#region configuração de chave primária

			// Key values passed positionally, as to Find, must follow this order: grupo,
			// empresa_id, codigo.
			HasKey(t => new { t.grupo, t.empresa_id, t.codigo });

			#endregion

			#region configuração de tabela e/ou esquema

			ToTable("tipoarquivodigital", "public");

			#endregion


			#region configurações de colunas

			Property(t => t.grupo)
				.HasColumnName("grupo")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			// The property is named empresa_id but its column is empresa, the same column name
			// ProdutoMap uses in its key.
			Property(t => t.empresa_id)
				.HasColumnName("empresa")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			Property(t => t.codigo)
				.HasColumnName("codigo")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			Property(t => t.dtinc)
				.HasColumnName("dtinc");

			Property(t => t.dtAlt)
				.HasColumnName("dtalt");

			Property(t => t.ativoInativo)
				.HasColumnName("ativoinativo");

			Property(t => t.descricao)
				.HasColumnName("descricao");

			Property(t => t.dtinativo)
				.HasColumnName("dtinativo");

			#endregion
		}
	}
}
