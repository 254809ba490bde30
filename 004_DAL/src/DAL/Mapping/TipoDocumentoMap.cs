/*
 * Maps TipoDocumento to table tipodocumento in schema public. Unlike the composite-key maps
 * alongside it, the key is codigo alone, with no grupo or empresa part, and the application
 * assigns it.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
	public class TipoDocumentoMap : EntityTypeConfiguration<TipoDocumento>, IMapping
	{
		public TipoDocumentoMap()
		{
			#region configuração de chave primária

			HasKey(t => t.codigo);

			#endregion

			#region configuração de tabela e/ou esquema

			ToTable("tipodocumento", "public");

			#endregion


			#region configurações de colunas

			// Generation is off, so EF inserts whatever codigo the caller set.
			Property(t => t.codigo)
				.HasColumnName("codigo")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			Property(t => t.descricao)
				.HasColumnName("descricao")
				.HasMaxLength(60);

			Property(t => t.dtinc)
				.HasColumnName("dtinc");

			Property(t => t.dtAlt)
				.HasColumnName("dtalt");

			Property(t => t.classificacao)
				.HasColumnName("classificacao");

			// identificacaoLivroFiscal is capped at 5 characters and descricao at 60. Longer
			// values fail EF validation on save.
			Property(t => t.identificacaoLivroFiscal)
				.HasColumnName("identificacaolivrofiscal")
				.HasMaxLength(5);

			Property(t => t.ativoInativo)
				.HasColumnName("ativoinativo");

			Property(t => t.dtinativo)
				.HasColumnName("dtinativo");

			#endregion
		}
	}
}
