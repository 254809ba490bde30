/*
 * Maps TipoCalculo to table tipocalculo in schema public, with a composite key of grupo,
 * empresa_id and codigo assigned by the application. It also names the columns, caps descricao at
 * 20 characters, and marks five settings as required.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
	public class TipoCalculoMap : EntityTypeConfiguration<TipoCalculo>, IMapping
	{
		public TipoCalculoMap()
		{
			#region configuração de chave primária

			// The key order grupo, empresa_id, codigo is the order in which Find expects key
			// values.
			HasKey(t => new { t.grupo, t.empresa_id, t.codigo });

			#endregion

			#region configuração de tabela e/ou esquema

			ToTable("tipocalculo", "public");

			#endregion


			#region configurações de colunas

			Property(t => t.grupo)
				.HasColumnName("grupo")
				.HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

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

			// A descricao longer than 20 characters fails EF validation at SaveChanges.
			Property(t => t.descricao)
				.HasColumnName("descricao")
				.HasMaxLength(20);

			// reduzido_id, historico_id and centroCusto_id map to columns without the suffix. No
			// relationship is configured for them here.
			Property(t => t.reduzido_id)
				.HasColumnName("reduzido");

			Property(t => t.historico_id)
				.HasColumnName("historico");

			Property(t => t.centroCusto_id)
				.HasColumnName("centrocusto");

			// For tipoOperacao, baseRetencaoImpostos, gerarContasApagar and tipoValorPadrao, a
			// null value fails validation on save. valorPadrao, by contrast, is left optional.
			Property(t => t.tipoOperacao)
				.HasColumnName("tipooperacao")
				.IsRequired();

			Property(t => t.dtinativo)
				.HasColumnName("dtinativo");

			Property(t => t.baseRetencaoImpostos)
				.HasColumnName("baseretencaoimpostos")
				.IsRequired();

			Property(t => t.gerarContasApagar)
				.HasColumnName("gerarcontasapagar")
				.IsRequired();

			Property(t => t.valorPadrao)
				.HasColumnName("valorpadrao");

			Property(t => t.tipoValorPadrao)
				.HasColumnName("tipovalorpadrao")
				.IsRequired();

			#endregion
		}
	}
}
