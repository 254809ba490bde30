/*
 * Maps the Produto entity onto table produto in schema public using Entity Framework 6's fluent
 * API. The constructor only records settings: a three-part composite key, a column name for each
 * listed property, and length or required limits on some of them. EF applies these settings once
 * an instance is added to the model builder's configurations. Most column names are the lowercased
 * property name, and several *_id properties map to columns without that suffix.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ProdutoMap : EntityTypeConfiguration<Produto>, IMapping
    {
        public ProdutoMap()
        {
            #region configuração de chave primária

            // The composite key's order is grupo, empresa, codigo, and EF uses that order wherever
            // key values are passed positionally, such as DbSet.Find(grupo, empresa, codigo).
            // Reordering the anonymous type would change what callers must pass.
            HasKey(t => new { t.grupo, t.empresa, t.codigo });

            #endregion

            #region configuração de tabela e/ou esquema

            ToTable("produto", "public");

            #endregion


            #region configurações de colunas

            // With DatabaseGeneratedOption.None on each key part, EF sends the values the
            // application set and never waits for the database to produce them. All three key
            // values must therefore be filled before saving.
            Property(t => t.grupo)
            .HasColumnName("grupo")
            .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.empresa)
            .HasColumnName("empresa")
            .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // With HasMaxLength(20), EF validation rejects a longer codigo at SaveChanges, and
            // Code First would size the column to 20.
            Property(t => t.codigo)
            .HasColumnName("codigo")
            .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None)
            .HasMaxLength(20);

            Property(t => t.codigoUsuario)
                .HasColumnName("codigousuario");

            Property(t => t.semaforo)
                .HasColumnName("semaforo");

            Property(t => t.ativoInativo)
                .HasColumnName("ativoinativo");

            Property(t => t.dtinc)
                .HasColumnName("dtinc");

            Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            Property(t => t.descricao)
                .HasColumnName("descricao")
                .HasMaxLength(120);

            Property(t => t.codigoBarras)
                .HasColumnName("codigobarras")
                .HasMaxLength(14);

            Property(t => t.quantidade)
                .HasColumnName("quantidade");

            // This class configures no relationship for unidadeProduto_id, ncm_id,
            // reduzidoAtivo_id, reduzidoDespesa_id, codlSt_id or estruturaoma_id, so they are
            // mapped here only as scalar columns.
            Property(t => t.unidadeProduto_id)
                .HasColumnName("unidadeproduto");

            Property(t => t.tipo)
                .HasColumnName("tipo");

            Property(t => t.ncm_id)
                .HasColumnName("ncm")
                .HasMaxLength(8);

            Property(t => t.metodoarredondamentopcp)
                .HasColumnName("metodoarredondamentopcp");

            // IsRequired makes a null value fail EF validation on save. On a non-nullable value
            // type it changes nothing, since that value can never be null.
            Property(t => t.tipoCombustivel)
                .HasColumnName("tipocombustivel")
                .IsRequired();

            Property(t => t.consignado)
                .HasColumnName("consignado")
                .IsRequired();

            Property(t => t.codigoProdutoFabricanteOriginal)
                .HasColumnName("codigoprodutofabricanteoriginal")
                .HasMaxLength(20);

            Property(t => t.reduzidoAtivo_id)
                .HasColumnName("reduzidoativo");

            Property(t => t.reduzidoDespesa_id)
                .HasColumnName("reduzidodespesa");

            // The length limit of 1 lets this column hold at most a single character.
            Property(t => t.codigoCombustivelCtf)
                .HasColumnName("codigocombustivelctf")
                .HasMaxLength(1);

            Property(t => t.aplicAcao)
                .HasColumnName("aplicacao");

            Property(t => t.dtinativo)
                .HasColumnName("dtinativo");

            Property(t => t.reterPagamentoPisCofinsCsll)
                .HasColumnName("reterpagamentopiscofinscsll")
                .IsRequired();

            Property(t => t.origemEstoqueMinimo)
                .HasColumnName("origemestoqueminimo")
                .IsRequired();

            Property(t => t.dtInicialCalculoEstoqueMinimo)
                .HasColumnName("dtinicialcalculoestoqueminimo");

            Property(t => t.dtFinalCalculoEstoqueMinimo)
                .HasColumnName("dtfinalcalculoestoqueminimo");

            Property(t => t.quantidadeEstoqueMinimo)
                .HasColumnName("quantidadeestoqueminimo");

            Property(t => t.diaSEstoqueMinimo)
                .HasColumnName("diasestoqueminimo");

            Property(t => t.codigoonu)
                .HasColumnName("codigoonu")
                .HasMaxLength(4);

            Property(t => t.codigoanp)
                .HasColumnName("codigoanp")
                .HasMaxLength(20);

            Property(t => t.quantidadeEstoqueMaximo)
                .HasColumnName("quantidadeestoquemaximo");

            Property(t => t.obrigatorioSituacaoTributaria)
                .HasColumnName("obrigatoriosituacaotributaria");

            Property(t => t.situacaoTributaria)
                .HasColumnName("situacaotributaria")
                .HasMaxLength(3);

            // The column here is cod_lst, with an underscore, so it does not follow the
            // lowercased-property-name pattern used by the other columns.
            Property(t => t.codlSt_id)
                .HasColumnName("cod_lst");

            Property(t => t.estruturaoma_id)
                .HasColumnName("estruturaoma")
                .HasMaxLength(6);

            Property(t => t.tipoItem)
                .HasColumnName("tipoitem");

            #endregion
        }
    }
}
