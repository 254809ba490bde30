/*
 * Maps the ContaApagarComposicao entity onto the table public.contaapagar_composicao using Entity
 * Framework 6 fluent configuration, all set up in the constructor. It declares a six-column
 * composite key, binds each property to a lowercase column name, caps several string lengths and
 * marks some columns required. It then links every row to a parent through five columns that also
 * belong to its own key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ContaApagarComposicaoMap : EntityTypeConfiguration<ContaApagarComposicao>, IMapping
    {
        public ContaApagarComposicaoMap()
        {
            // A row is identified by its parent's five key values plus sequenciaComposicao, so two
            // compositions of the same parent differ only in that last value.
            this.HasKey(t => new { t.grupo , t.empresa, t .filial , t .unidade, t.sequencia_id, t.sequenciaComposicao });

            this.ToTable("contaapagar_composicao", "public");

            // With DatabaseGeneratedOption.None, EF expects no generated value, so the application
            // must set every key column itself before inserting. The same holds for the five key
            // columns below.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.filial).HasColumnName("filial").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.unidade).HasColumnName("unidade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // The key property sequencia_id reads the column "sequencia", while the name sequencia
            // is used by the navigation property configured at the end.
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.sequenciaComposicao).HasColumnName("sequenciacomposicao").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.tipoDocumentoOrigem).HasColumnName("tipodocumentoorigem");

            this.Property(t => t.grupoDocumentoOrigem).HasColumnName("grupodocumentoorigem");

            this.Property(t => t.empresaDocumentoOrigem).HasColumnName("empresadocumentoorigem");

            this.Property(t => t.filialDocumentoOrigem).HasColumnName("filialdocumentoorigem");

            this.Property(t => t.unidadeDocumentoOrigem).HasColumnName("unidadedocumentoorigem");

            // EF's validation on save rejects values longer than the HasMaxLength limits set here
            // and on the other string columns.
            this.Property(t => t.cnpjCpfCodigoDocumentoOrigem).HasColumnName("cnpjcpfcodigodocumentoorigem").HasMaxLength(20);

            this.Property(t => t.dtEmissaoDocumentoOrigem).HasColumnName("dtemissaodocumentoorigem");

            this.Property(t => t.diferenciadorNumeroDocumentoOrigem).HasColumnName("diferenciadornumerodocumentoorigem");

            this.Property(t => t.serieDocumentoOrigem).HasColumnName("seriedocumentoorigem");

            this.Property(t => t.numeroSequenciaDocumentoOrigem).HasColumnName("numerosequenciadocumentoorigem");

            this.Property(t => t.numeroParcela).HasColumnName("numeroparcela");

            this.Property(t => t.dtinc).HasColumnName("dtinc");

            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.dtVencimento).HasColumnName("dtvencimento");

            this.Property(t => t.dTPrevisaoPagamento).HasColumnName("dtprevisaopagamento");

            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);

            this.Property(t => t.reduzido).HasColumnName("reduzido");

            this.Property(t => t.valorTitulo).HasColumnName("valortitulo");

            this.Property(t => t.quantidadeParcela).HasColumnName("quantidadeparcela");

            this.Property(t => t.codigoBarra).HasColumnName("codigobarra").HasMaxLength(44);

            this.Property(t => t.linhaDigitavel).HasColumnName("linhadigitavel").HasMaxLength(48);

            this.Property(t => t.usuarioMark).HasColumnName("usuariomark");

            this.Property(t => t.sequenciaAfretamentoCalculo).HasColumnName("sequenciaafretamentocalculo");

            this.Property(t => t.valorRetencaoPagamentoPisCofinsCsll).HasColumnName("valorretencaopagamentopiscofinscsll");

            // IsRequired makes these columns non-nullable in the model, so a null in a
            // reference-typed property fails validation.
            this.Property(t => t.tipoTitulo_id).HasColumnName("tipotitulo").IsRequired();

            this.Property(t => t.formaPagamento).HasColumnName("formapagamento").IsRequired();

            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();

            // Each composition must have exactly one parent, and the parent lists its compositions
            // in contaApagarComposicao_sequencia. The foreign key is listed in the same order as
            // the parent's key, and EF matches key parts by position.
            this.HasRequired(t => t.sequencia).WithMany(d => d.contaApagarComposicao_sequencia).HasForeignKey(d => new { d.grupo, d.empresa, d.filial, d.unidade, d.sequencia_id });
        }
    }


}
