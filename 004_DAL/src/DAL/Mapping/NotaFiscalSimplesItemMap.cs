/*
 * Maps the NotaFiscalSimplesItem entity to the notafiscalsimples_item table through the Entity
 * Framework 6 fluent API, with all configuration applied in the constructor. It declares a
 * seven-part composite key whose values the application must supply. It binds each property to its
 * lowercase column and sets length limits and required flags that EF checks before saving.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    /// <summary>
    /// EntityTypeConfiguration [NotaFiscalSimplesItem] 
    /// </summary>
    public class NotaFiscalSimplesItemMap : EntityTypeConfiguration<NotaFiscalSimplesItem>, Base.IMapping
    {
        /// <summary>
        /// Construtor [NotaFiscalSimplesItemMap]
        /// </summary>
        public NotaFiscalSimplesItemMap()
        {
            // The order of properties in the anonymous type sets the key column order, so a lookup
            // such as Find must pass the seven values in exactly this order, from grupo to
            // sequenciaItem.
            this.HasKey(t => new { t.grupo, t.empresa, t.filial, t.unidade, t.diferenciadorSequencia, t.sequencia_id, t.sequenciaItem });

            // Naming the schema here keeps the table from falling under the context's default
            // schema.
            this.ToTable("notafiscalsimples_item", "public");

            // Propriedades
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Like grupo, every key column is marked DatabaseGeneratedOption.None, so EF expects
            // no generated value back after insert and each part must be set on the entity before
            // it is added; two items sharing all seven values collide on the key.
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.filial).HasColumnName("filial").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.unidade).HasColumnName("unidade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.diferenciadorSequencia).HasColumnName("diferenciadorsequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The property name and column differ here: sequencia_id is stored in column
            // sequencia, and the other *_id properties below also drop the _id suffix in their
            // column names.
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaItem).HasColumnName("sequenciaitem").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The two timestamps have no generated option, so EF writes whatever the entity holds
            // for them on insert and update.
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.bombaCombustivel_id).HasColumnName("bombacombustivel");
            // EF validation checks HasMaxLength limits on SaveChanges, so a 21-character produto
            // fails there before it reaches the database.
            this.Property(t => t.produto).HasColumnName("produto").HasMaxLength(20);
            this.Property(t => t.cor).HasColumnName("cor");
            this.Property(t => t.tamanho).HasColumnName("tamanho").HasMaxLength(20);
            this.Property(t => t.departamento).HasColumnName("departamento").HasMaxLength(20);
            this.Property(t => t.secao).HasColumnName("secao").HasMaxLength(20);
            this.Property(t => t.localizacao_id).HasColumnName("localizacao").HasMaxLength(20);
            this.Property(t => t.grupoProduto).HasColumnName("grupoproduto").HasMaxLength(10);
            this.Property(t => t.subGrupoProduto_id).HasColumnName("subgrupoproduto").HasMaxLength(10);
            this.Property(t => t.tipo).HasColumnName("tipo");
            this.Property(t => t.basePara).HasColumnName("basepara");
            this.Property(t => t.quantidade).HasColumnName("quantidade");
            this.Property(t => t.valorUnitarioMoedaUtilizada).HasColumnName("valorunitariomoedautilizada");
            this.Property(t => t.valorDescontoMoedaUtilizada).HasColumnName("valordescontomoedautilizada");
            this.Property(t => t.valorTotalMoedaUtilizada).HasColumnName("valortotalmoedautilizada");
            this.Property(t => t.valorUnitario).HasColumnName("valorunitario");
            this.Property(t => t.valorDesconto).HasColumnName("valordesconto");
            this.Property(t => t.valorTotal).HasColumnName("valortotal");
            this.Property(t => t.reduzido_id).HasColumnName("reduzido");
            this.Property(t => t.centroCusto_id).HasColumnName("centrocusto");
            this.Property(t => t.percDesconto).HasColumnName("percdesconto");
            this.Property(t => t.complementoDescricaoProduto).HasColumnName("complementodescricaoproduto");
            // IsRequired makes a null value for this property fail EF validation on save; the
            // three other IsRequired calls below work the same way.
            this.Property(t => t.tipoCombustivel).HasColumnName("tipocombustivel").IsRequired();
            this.Property(t => t.marcadorBombaCombustivel).HasColumnName("marcadorbombacombustivel");
            this.Property(t => t.quantidadeEstoque).HasColumnName("quantidadeestoque");
            this.Property(t => t.compoeSomenteCustoAcertoViagem).HasColumnName("compoesomentecustoacertoviagem").IsRequired();
            this.Property(t => t.combustivelRefrigeracaoPara).HasColumnName("combustivelrefrigeracaopara").IsRequired();
            this.Property(t => t.valorUnitarioCustoMedio).HasColumnName("valorunitariocustomedio");
            this.Property(t => t.valorTotalCustoMedio).HasColumnName("valortotalcustomedio");
            this.Property(t => t.equipamentoRefrigeracao_id).HasColumnName("equipamentorefrigeracao").HasMaxLength(7);
            this.Property(t => t.ratearCentroCusto).HasColumnName("ratearcentrocusto").IsRequired();
            // From here to the end, the usuario and dt properties come in pairs mapped to
            // independent columns, and nothing in this mapping forces both members of a pair to be
            // set together.
            this.Property(t => t.usuarioLiberacaoValordivergenteContratoParceria).HasColumnName("usuarioliberacaovalordivergentecontratoparceria");
            this.Property(t => t.dtLiberacaoValordivergenteContratoParceria).HasColumnName("dtliberacaovalordivergentecontratoparceria");
            this.Property(t => t.usuarioLiberacaoFornecedorSemContratoParceria).HasColumnName("usuarioliberacaofornecedorsemcontratoparceria");
            this.Property(t => t.dtLiberacaoFornecedorSemContratoParceria).HasColumnName("dtliberacaofornecedorsemcontratoparceria");
        }
    }
}
