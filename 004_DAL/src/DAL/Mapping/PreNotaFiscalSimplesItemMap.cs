/*
 * Configures Entity Framework to store PreNotaFiscalSimplesItem rows in
 * public.pre_notafiscalsimples_item, one row per item position within a parent nota. A row is
 * identified by the parent's id plus a sequence number, and the application supplies both. The
 * closing relationship ties each item to its parent through idNota_id and exposes a parent's items
 * as preNotaFiscalSimplesItem_idNota. Only grupo, empresa, filial, unidade and
 * diferenciadorSequencia are marked required here; every other column's nullability follows its
 * property type.
 */
using Model;

using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;


namespace DAL.Mapping
{
    public class PreNotaFiscalSimplesItemMap : EntityTypeConfiguration<PreNotaFiscalSimplesItem>, IMapping
    {
        public PreNotaFiscalSimplesItemMap()
        {
            // The key is composite, so sequenciaItem only has to be unique within one idNota. For
            // example, items (10, 1) and (10, 2) can coexist, while a second (10, 1) collides with
            // the first.
            this.HasKey(t => new { t.idNota_id, t.sequenciaItem });
            this.ToTable("pre_notafiscalsimples_item", "public");
            // idNota_id is both part of the key and the foreign key of the relationship at the
            // end, so it must hold the id of an existing parent. Generation is off, so code sets
            // it.
            this.Property(t => t.idNota_id).HasColumnName("idnota").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.filial).HasColumnName("filial").IsRequired();
            this.Property(t => t.unidade).HasColumnName("unidade").IsRequired();
            this.Property(t => t.diferenciadorSequencia).HasColumnName("diferenciadorsequencia").IsRequired();
            // sequenciaItem is not generated either, so the caller numbers the items of each nota
            // itself.
            this.Property(t => t.sequenciaItem).HasColumnName("sequenciaitem").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.bombaCombustivel).HasColumnName("bombacombustivel");
            // HasMaxLength sizes produto at 20 characters; tamanho, departamento, secao and
            // localizacao below use the same limit.
            this.Property(t => t.produto).HasColumnName("produto").HasMaxLength(20);
            this.Property(t => t.basePara).HasColumnName("basepara");
            this.Property(t => t.quantidade).HasColumnName("quantidade");
            this.Property(t => t.valorUnitario).HasColumnName("valorunitario");
            this.Property(t => t.valorDesconto).HasColumnName("valordesconto");
            this.Property(t => t.valorTotal).HasColumnName("valortotal");
            this.Property(t => t.centroCusto).HasColumnName("centrocusto");
            this.Property(t => t.percDesconto).HasColumnName("percdesconto");
            this.Property(t => t.complementoDescricaoProduto).HasColumnName("complementodescricaoproduto");
            this.Property(t => t.tipoCombustivel).HasColumnName("tipocombustivel");
            this.Property(t => t.marcadorBombaCombustivel).HasColumnName("marcadorbombacombustivel");
            this.Property(t => t.quantidadeEstoque).HasColumnName("quantidadeestoque");
            // equipamentoRefrigeracao is capped at 7 characters, and grupoProduto and
            // subGrupoProduto below at 10.
            this.Property(t => t.equipamentoRefrigeracao).HasColumnName("equipamentorefrigeracao").HasMaxLength(7);
            this.Property(t => t.grupoProduto).HasColumnName("grupoproduto").HasMaxLength(10);
            this.Property(t => t.subGrupoProduto).HasColumnName("subgrupoproduto").HasMaxLength(10);
            this.Property(t => t.reduzido).HasColumnName("reduzido");
            this.Property(t => t.cor).HasColumnName("cor");
            this.Property(t => t.tamanho).HasColumnName("tamanho").HasMaxLength(20);
            this.Property(t => t.departamento).HasColumnName("departamento").HasMaxLength(20);
            this.Property(t => t.secao).HasColumnName("secao").HasMaxLength(20);
            this.Property(t => t.localizacao).HasColumnName("localizacao").HasMaxLength(20);
            this.Property(t => t.valorUnitarioCustoMedio).HasColumnName("valorunitariocustomedio");
            this.Property(t => t.combustivelRefrigeracaoPara).HasColumnName("combustivelrefrigeracaopara");
        
            // HasRequired makes the parent mandatory: an item cannot be configured without a nota
            // behind idNota_id, and it is also reachable from that nota's collection.
            this.HasRequired(t => t.idNota).WithMany(t => t.preNotaFiscalSimplesItem_idNota).HasForeignKey(d => d.idNota_id);
        }
    }
}
