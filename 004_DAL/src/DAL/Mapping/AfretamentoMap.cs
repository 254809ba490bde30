/*
 * Maps the Afretamento entity to the "afretamento" table in the "public" schema using the Entity
 * Framework 6 Fluent API. All configuration runs in the constructor, in this order: the composite
 * key, the table name, the properties left out of the table, one column per property, and finally
 * four required relationships. Because every step runs at construction, an instance is fully
 * configured as soon as it exists. Each column name is given explicitly in lowercase. Without
 * that, EF would use the property name as written, so DtEmissao would map to "DtEmissao" instead
 * of "dtemissao".
 */
using Model;
using Model.Enums;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    /// <summary>
    /// Inherits the EF per-entity configuration base class and also implements IMapping. The
    /// constructor is the only member and the class holds no state of its own.
    /// </summary>
    public class AfretamentoMap : EntityTypeConfiguration<Afretamento>, IMapping
    {
        public AfretamentoMap()
        {
            // Rows are identified by all six values together, so two rows that differ only in
            // NumeroSequencia are distinct. The order of members in the anonymous type sets the
            // key column order. Any composite foreign key that points at this entity must list its
            // columns in this same order.
            HasKey(t => new { t.Grupo, t.Empresa, t.Filial, t.Unidade, t.DiferenciadorNumeroSequencia, t.NumeroSequencia });

            ToTable("afretamento", "public");
            // Ignored properties get no column. Their values exist only in memory, are never saved
            // or loaded, and LINQ to Entities queries that filter or sort on them fail at run
            // time.
            Ignore(i => i.Serie);
            Ignore(i => i.CnpjCpfCodigoEmissor);
            Ignore(i => i.ChaveAcesso);
            Ignore(i => i.Situacao);
            Ignore(i => i.ErroImportacao);
            Ignore(i => i.Cancelado);

            // Setting DatabaseGeneratedOption.None on every key part means EF sends the values the
            // code assigns. All six must be set before SaveChanges. If a combination already
            // exists, the insert fails at the database.
            Property(t => t.Grupo)
                .HasColumnName("grupo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.Empresa)
                .HasColumnName("empresa")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.Filial)
                .HasColumnName("filial")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.Unidade)
                .HasColumnName("unidade")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The database names differ from the property names here ("diferenciadornumero", and
            // "numero" on the next mapping), so raw SQL must use the column names, not the
            // property names.
            Property(t => t.DiferenciadorNumeroSequencia)
                .HasColumnName("diferenciadornumero")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.NumeroSequencia)
                .HasColumnName("numero")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Mappings without IsRequired take their nullability from the CLR type. A nullable
            // type maps to an optional column, and a non-nullable value type maps to a required
            // one.
            Property(t => t.DtEmissao)
                .HasColumnName("dtemissao");
            Property(t => t.dtinc)
                .HasColumnName("dtinc");
            Property(t => t.dtAlt)
                .HasColumnName("dtalt");
            Property(t => t.dtCancelamento)
                .HasColumnName("dtcancelamento");
            Property(t => t.codigoUsuario)
                .HasColumnName("codigousuario");
            Property(t => t.semaforo)
                .HasColumnName("semaforo");
            Property(t => t.valorBaseFreteContratado)
                .HasColumnName("valorbasefretecontratado");
            Property(t => t.valorFreteContratado)
                .HasColumnName("valorfretecontratado");
            Property(t => t.valorBaseIrrf)
                .HasColumnName("valorbaseirrf");
            Property(t => t.valorBaseInss)
                .HasColumnName("valorbaseinss");
            Property(t => t.valorTotalAdiantamentos)
                .HasColumnName("valortotaladiantamentos");
            Property(t => t.valorTotalacrescimos)
                .HasColumnName("valortotalacrescimos");
            Property(t => t.valorTotalDescontos)
                .HasColumnName("valortotaldescontos");
            Property(t => t.valorLiquido)
                .HasColumnName("valorliquido");
            Property(t => t.valorTaxaPedagio)
                .HasColumnName("valortaxapedagio");
            Property(t => t.observacao)
                .HasColumnName("observacao");
            Property(t => t.descarga)
                .HasColumnName("descarga");
            Property(t => t.percIrrf)
                .HasColumnName("percirrf");
            Property(t => t.quantidadeDependentes)
                .HasColumnName("quantidadedependentes");
            Property(t => t.valorDeducaoDependente)
                .HasColumnName("valordeducaodependente");
            Property(t => t.valorReducaoIrrf)
                .HasColumnName("valorreducaoirrf");
            Property(t => t.calcularAdiantamentoAutomatico)
                .HasColumnName("calcularadiantamentoautomatico");
            // IsRequired makes the column non-nullable. If the property is a reference type or a
            // nullable type, EF validation in SaveChanges rejects an entity whose value is null.
            Property(t => t.alterarContabilizacaoManualmente)
                .HasColumnName("alterarcontabilizacaomanualmente")
                .IsRequired();
            Property(t => t.pedagioFreteContratado)
                .HasColumnName("pedagiofretecontratado")
                .IsRequired();
            Property(t => t.valorValePedagio)
                .HasColumnName("valorvalepedagio");
            Property(t => t.pagarPedagio)
                .HasColumnName("pagarpedagio")
                .IsRequired();
            Property(t => t.usuarioEmissor)
                .HasColumnName("usuarioemissor");
            Property(t => t.observacaoPadrao)
                .HasColumnName("observacaopadrao");
            // HasMaxLength sets the column size and is also checked by EF validation. For example,
            // a vehicle value of 8 characters fails SaveChanges here, while 7 passes. The carreta
            // columns that follow use the same limit of 7.
            Property(t => t.veiculo_id)
                .HasColumnName("veiculo")
                .HasMaxLength(7);
            // This column, like "cnpjcpfcodigocoligada" below, is the foreign key for a required
            // relationship configured at the end of the constructor, so it is limited to 20
            // characters.
            Property(t => t.cnpjCpfCodigoVeiculo_id)
                .HasColumnName("cnpjcpfcodigoveiculo")
                .HasMaxLength(20);
            Property(t => t.cnpjCpfCodigoColigada_id)
                .HasColumnName("cnpjcpfcodigocoligada")
                .HasMaxLength(20);
            Property(t => t.carreta1_id)
                .HasColumnName("carreta1")
                .HasMaxLength(7);
            Property(t => t.carreta2_id)
                .HasColumnName("carreta2")
                .HasMaxLength(7);
            Property(t => t.carreta3_id)
                .HasColumnName("carreta3")
                .HasMaxLength(7);
            // motorista_id is both a plain column and the foreign key of the required motorista
            // relationship below. It must hold a value that exists on the related side.
            Property(t => t.motorista_id)
                .HasColumnName("motorista")
                .HasMaxLength(20);
            Property(t => t.emissaoCasadaManifesto)
                .HasColumnName("emissaocasadamanifesto")
                .IsRequired();
            Property(t => t.considerarAdiantamentoCombustivel)
                .HasColumnName("consideraradiantamentocombustivel")
                .IsRequired();
            Property(t => t.origemInclusao)
                .HasColumnName("origeminclusao")
                .IsRequired();
            Property(t => t.dTPrevisaoChegada)
                .HasColumnName("dtprevisaochegada");
            Property(t => t.dtChegadaefetiva)
                .HasColumnName("dtchegadaefetiva");
            Property(t => t.filialDestino)
                .HasColumnName("filialdestino");
            Property(t => t.unidadeDestino)
                .HasColumnName("unidadedestino");
            Property(t => t.valorGratificacao)
                .HasColumnName("valorgratificacao");
            // tipo must always have a value, whichever enum or type the property uses.
            Property(t => t.tipo)
                .HasColumnName("tipo")
                .IsRequired();
            Property(t => t.dtBloqueio)
                .HasColumnName("dtbloqueio");
            Property(t => t.utilizarBaseFreteContratadoFreteFreteiroDocumento)
                .HasColumnName("utilizarbasefretecontratadofretefreteirodocumento")
                .IsRequired();
            Property(t => t.empresalocadoVeiculo)
                .HasColumnName("empresalocadoveiculo");
            Property(t => t.filialLocadoVeiculo)
                .HasColumnName("filiallocadoveiculo");
            Property(t => t.unidadeLocadoVeiculo)
                .HasColumnName("unidadelocadoveiculo");
            Property(t => t.atividadeVeiculo)
                .HasColumnName("atividadeveiculo")
                .HasMaxLength(5);
            Property(t => t.percDesconto)
                .HasColumnName("percdesconto");
            Property(t => t.utilizarConsistirPercValorMaximoFReteRecebido)
                .HasColumnName("utilizarconsistirpercvalormaximofreterecebido")
                .IsRequired();
            Property(t => t.valorFreteContratadoSugeridoTabela)
                .HasColumnName("valorfretecontratadosugeridotabela");
            Property(t => t.consistirFreteLiquidoFreteContratadoSugeridoTabela)
                .HasColumnName("consistirfreteliquidofretecontratadosugeridotabela")
                .IsRequired();
            Property(t => t.TipoDocumento)
                .HasColumnName("tipodocumento");
            Property(t => t.usuarioreimprimiu)
                .HasColumnName("usuarioreimprimiu");
            // tipoTitulo_id is mapped only as a column. No navigation or foreign key constraint is
            // configured for it in this class.
            Property(t => t.tipoTitulo_id)
                .HasColumnName("tipotitulo");
            // The two tax situation codes (PIS here and COFINS below) are each capped at 3
            // characters.
            Property(t => t.situacaoTributariaPis)
                .HasColumnName("situacaotributariapis")
                .HasMaxLength(3);
            Property(t => t.valorBasePis)
                .HasColumnName("valorbasepis");
            Property(t => t.percAliquotaPis)
                .HasColumnName("percaliquotapis");
            Property(t => t.valorPis)
                .HasColumnName("valorpis");
            Property(t => t.situacaoTributariaCofins)
                .HasColumnName("situacaotributariacofins")
                .HasMaxLength(3);
            Property(t => t.valorBaseCofins)
                .HasColumnName("valorbasecofins");
            Property(t => t.percAliquotaCofins)
                .HasColumnName("percaliquotacofins");
            Property(t => t.valorCofins)
                .HasColumnName("valorcofins");
            Property(t => t.calculaPedagioAutomatico)
                .HasColumnName("calculapedagioautomatico")
                .IsRequired();
            Property(t => t.calcularFreteContratadoAutomatico)
                .HasColumnName("calcularfretecontratadoautomatico");
            // numeroCiot allows at most 20 characters. Longer values are rejected by validation
            // before anything reaches the database.
            Property(t => t.numeroCiot)
                .HasColumnName("numerociot")
                .HasMaxLength(20);
            Property(t => t.bancoDepositoFrete)
                .HasColumnName("bancodepositofrete");
            // The deposit bank details are capped at 7 characters for the agency, 15 for the
            // account and 60 for the payee. The same 7 and 15 limits reappear for the linked toll
            // voucher account further down.
            Property(t => t.agenciaDepositoFrete)
                .HasColumnName("agenciadepositofrete")
                .HasMaxLength(7);
            Property(t => t.contaDepositoFrete)
                .HasColumnName("contadepositofrete")
                .HasMaxLength(15);
            Property(t => t.favorecidoDepositoFrete)
                .HasColumnName("favorecidodepositofrete")
                .HasMaxLength(60);
            Property(t => t.administradoraPef)
                .HasColumnName("administradorapef");
            // The card number allows up to 16 characters and the payee below allows up to 60.
            Property(t => t.numeroCartaoPef)
                .HasColumnName("numerocartaopef")
                .HasMaxLength(16);
            Property(t => t.favorecidoPef)
                .HasColumnName("favorecidopef")
                .HasMaxLength(60);
            Property(t => t.tipoInclusao)
                .HasColumnName("tipoinclusao");
            // These four columns (filial, unidade, diferenciador and numero) only store the
            // identifying values of a settled carrier freight. No relationship is configured for
            // them here, so their consistency is not enforced through this mapping.
            Property(t => t.filialFreteCarreteiroAcertado)
                .HasColumnName("filialfretecarreteiroacertado");
            Property(t => t.unidadeFreteCarreteiroAcertado)
                .HasColumnName("unidadefretecarreteiroacertado");
            Property(t => t.diferenciadorNumeroFreteCarreteiroAcertado)
                .HasColumnName("diferenciadornumerofretecarreteiroacertado");
            Property(t => t.numeroFreteCarreteiroAcertado_id)
                .HasColumnName("numerofretecarreteiroacertado");
            Property(t => t.valorPagamentoOrdemAbastecimento)
                .HasColumnName("valorpagamentoordemabastecimento");
            Property(t => t.utilizarFreteCarreteiroAcertado)
                .HasColumnName("utilizarfretecarreteiroacertado")
                .IsRequired();
            Property(t => t.valorCustoAdicional)
                .HasColumnName("valorcustoadicional");
            // This column is the third part of the composite foreign key for
            // sequenciaPagamentoEletronicoFrete configured at the end of the constructor.
            Property(t => t.sequenciaPagamentoEletronicoFrete_id)
                .HasColumnName("sequenciapagamentoeletronicofrete");
            Property(t => t.alterarManualmenteOrdensAbastecimento)
                .HasColumnName("alterarmanualmenteordensabastecimento")
                .IsRequired();
            Property(t => t.valorAluguelCarreta)
                .HasColumnName("valoraluguelcarreta");
            Property(t => t.bancoContaCorrenteValePedagioVinculado)
                .HasColumnName("bancocontacorrentevalepedagiovinculado");
            Property(t => t.agenciaContaCorrenteValePedagioVinculado)
                .HasColumnName("agenciacontacorrentevalepedagiovinculado")
                .HasMaxLength(7);
            Property(t => t.contacontaCorrenteValePedagioVinculado)
                .HasColumnName("contacontacorrentevalepedagiovinculado")
                .HasMaxLength(15);
            Property(t => t.dtMovimentoContaCorrenteValePedagioVinculado)
                .HasColumnName("dtmovimentocontacorrentevalepedagiovinculado");
            Property(t => t.sequenciaContaCorrenteValePedagioVinculado_id)
                .HasColumnName("sequenciacontacorrentevalepedagiovinculado");
            // The odd casing in the property name does not reach the database, because the column
            // is named explicitly in lowercase.
            Property(t => t.contabilizacaobacKground)
                .HasColumnName("contabilizacaobackground")
                .IsRequired();
            Property(t => t.valorTotalTarifaSaque)
                .HasColumnName("valortotaltarifasaque");
            Property(t => t.valorTotalTarifaTransferencia)
                .HasColumnName("valortotaltarifatransferencia");
            // The property names start "qtD…", but the columns are "qtdtransacaotarifasaque" and
            // "qtdtransacaotarifatransferencia".
            Property(t => t.qtDtransAcaoTarifaSaque)
                .HasColumnName("qtdtransacaotarifasaque");
            Property(t => t.qtDtransAcaoTarifaTransferencia)
                .HasColumnName("qtdtransacaotarifatransferencia");
            Property(t => t.valorTarifaSaque)
                .HasColumnName("valortarifasaque");
            Property(t => t.valorTarifaTransferencia)
                .HasColumnName("valortarifatransferencia");
            Property(t => t.valorTarifaBancaria)
                .HasColumnName("valortarifabancaria");
            Property(t => t.acertoFinanceiroComSemPef)
                .HasColumnName("acertofinanceirocomsempef")
                .IsRequired();
            // atividadeVeiculoContrato has the same 5-character cap as atividadeVeiculo.
            Property(t => t.atividadeVeiculoContrato)
                .HasColumnName("atividadeveiculocontrato")
                .HasMaxLength(5);
            Property(t => t.descontoContrato)
                .HasColumnName("descontocontrato");
            // The contract number allows up to 30 characters. The remaining contract fields have
            // no length or required setting beyond what their CLR types imply.
            Property(t => t.numeroContrato)
                .HasColumnName("numerocontrato")
                .HasMaxLength(30);
            Property(t => t.dtVigenciaContrato)
                .HasColumnName("dtvigenciacontrato");
            Property(t => t.tipoContrato)
                .HasColumnName("tipocontrato");
            Property(t => t.valorTetoDescontoContrato)
                .HasColumnName("valortetodescontocontrato");
            Property(t => t.percValorContrato)
                .HasColumnName("percvalorcontrato");
            Property(t => t.calcularPedagioContrato)
                .HasColumnName("calcularpedagiocontrato");
            Property(t => t.tipoCustoContrato)
                .HasColumnName("tipocustocontrato");
            Property(t => t.valorContrato)
                .HasColumnName("valorcontrato");
            Property(t => t.centroCusto)
                .HasColumnName("centrocusto");
            // identificacaoAfretamentoCliente has no length limit set, so its size depends on the
            // column's own definition.
            Property(t => t.identificacaoAfretamentoCliente)
                .HasColumnName("identificacaoafretamentocliente");

            // HasRequired makes the navigation mandatory and turns the foreign key column into a
            // required one. WithMany names the inverse collection on the related entity. Under
            // EF's default convention, a required relationship configured without
            // WillCascadeOnDelete deletes dependent rows in cascade when the principal is deleted.
            HasRequired(t => t.motorista)
                .WithMany(d => d.afretamento_motorista)
                .HasForeignKey(d => d.motorista_id);
            // Vehicle and coligada follow the same required pattern, each using its own
            // 20-character foreign key column.
            HasRequired(t => t.cnpjCpfCodigoVeiculo)
                .WithMany(d => d.afretamento_cnpjCpfCodigoVeiculo)
                .HasForeignKey(d => d.cnpjCpfCodigoVeiculo_id);
            HasRequired(t => t.cnpjCpfCodigoColigada)
                .WithMany(d => d.afretamento_cnpjCpfCodigoColigada)
                .HasForeignKey(d => d.cnpjCpfCodigoColigada_id);
            // The foreign key reuses Grupo and Empresa from this entity's own key plus
            // sequenciaPagamentoEletronicoFrete_id. Because of that, the referenced payment
            // sequence must belong to the same group and company. The three members must follow
            // the key order of the referenced entity. For example, with Grupo 1, Empresa 2 and
            // sequence 50, EF looks for the row keyed (1, 2, 50).
            HasRequired(t => t.sequenciaPagamentoEletronicoFrete)
                .WithMany(d => d.afretamento_sequenciaPagamentoEletronicoFrete)
                .HasForeignKey(d => new
                {
                    d.Grupo,
                    d.Empresa,
                    d.sequenciaPagamentoEletronicoFrete_id
                });
        }

    }
}
