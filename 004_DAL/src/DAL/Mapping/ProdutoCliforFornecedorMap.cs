/*
 * Maps ProdutoCliforFornecedor to the produto_clifor_fornecedor table in the public schema with
 * Entity Framework. An eight-column composite key identifies each row, so the same grupo, empresa,
 * produto, cor and tamanho can hold separate rows for each cnpjCpfCodigo, vinculo_id and
 * produtoOrigem. No relationships are configured, and the remaining properties are mapped as
 * scalar columns.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ProdutoCliforFornecedorMap : EntityTypeConfiguration<ProdutoCliforFornecedor>, IMapping
    {
        public ProdutoCliforFornecedorMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.produto, t.cor, t.tamanho, t.cnpjCpfCodigo, t.vinculo_id, t.produtoOrigem });

            // Table & Column Mappings
            this.ToTable("produto_clifor_fornecedor", "public");
            // None of the eight key parts is generated by the database, so the caller supplies
            // each one.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.produto).HasColumnName("produto").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            this.Property(t => t.cor).HasColumnName("cor").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.tamanho).HasColumnName("tamanho").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            // The property vinculo_id maps to the column vinculo, without the suffix.
            this.Property(t => t.vinculo_id).HasColumnName("vinculo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.produtoOrigem).HasColumnName("produtoorigem").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None).HasMaxLength(20);
            // descricaoProdutoOrigem and unidadeProdutoOrigem are optional and capped at 120 and
            // 20 characters.
            this.Property(t => t.descricaoProdutoOrigem).HasColumnName("descricaoprodutoorigem").HasMaxLength(120);
            this.Property(t => t.unidadeProdutoOrigem).HasColumnName("unidadeprodutoorigem").HasMaxLength(20);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.valorUnitario).HasColumnName("valorunitario");
            this.Property(t => t.ncm).HasColumnName("ncm").HasMaxLength(8);
            this.Property(t => t.observacao).HasColumnName("observacao");
            // The property is spelled fAtorConversao but maps to the column fatorconversao.
            this.Property(t => t.fAtorConversao).HasColumnName("fatorconversao");
            this.Property(t => t.tipoConversao).HasColumnName("tipoconversao");
            this.Property(t => t.percQuantidadeAtendimento).HasColumnName("percquantidadeatendimento");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // situacaoTributaria is capped at 3 characters, and ncm above it at 8.
            this.Property(t => t.situacaoTributaria).HasColumnName("situacaotributaria").HasMaxLength(3);
        }
    }
}
