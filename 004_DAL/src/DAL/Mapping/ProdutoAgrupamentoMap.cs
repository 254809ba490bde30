/*
 * Maps ProdutoAgrupamento to the produto_agrupamento table in the public schema with Entity
 * Framework. A five-column composite key identifies each row. Several properties carry an _id
 * suffix that their column names drop. No navigation relationships are configured here, so the
 * reference columns are mapped as plain values.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ProdutoAgrupamentoMap : EntityTypeConfiguration<ProdutoAgrupamento>, IMapping
    {
        public ProdutoAgrupamentoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.produto_id, t.grupoProduto_id, t.subGrupo_id });

            // Table & Column Mappings
            this.ToTable("produto_agrupamento", "public");
            // Every key part is marked as not generated by the database, so all five values must
            // be set before an insert.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.produto_id).HasColumnName("produto").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.grupoProduto_id).HasColumnName("grupoproduto").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(10);
            this.Property(t => t.subGrupo_id).HasColumnName("subgrupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(10);
            this.Property(t => t.padrao).HasColumnName("padrao");
            this.Property(t => t.reduzido_id).HasColumnName("reduzido");
            this.Property(t => t.centroCusto_id).HasColumnName("centrocusto");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.basePara).HasColumnName("basepara").IsRequired();
            this.Property(t => t.reduzidoDebito_id).HasColumnName("reduzidodebito");
            this.Property(t => t.reduzidoCredito_id).HasColumnName("reduzidocredito");
        }
    }
}
