/*
 * Holds one manifest record: a seven-part key (grupo, empresa, filial, unidade_id,
 * diferenciadorNumero, serie_id, numero) followed by vehicle, route, freight value, weight,
 * payment, risk and table fields. The class computes and checks nothing, so totals, percentages
 * and flags keep whatever value they were given. keyToString and key read the seven key fields in
 * the same order. Several groups repeat the filial, unidade, diferenciadorNumero, serie and numero
 * shape to point at other manifests or documents, and tipoDocumento is the only navigation
 * property.
 */
using Model.Base;
using System;
using System.Text;

namespace Model {
    public class Manifesto : IModel {
        public Manifesto() {
        }
        /// <summary>
        /// The seven key fields are non-nullable ints, so an instance that was never filled in has
        /// the key 0,0,0,0,0,0,0 rather than nulls.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade_id { get; set; }
        public int diferenciadorNumero { get; set; }
        public int serie_id { get; set; }
        public int numero { get; set; }
        /// <summary>
        /// Every date in this class is nullable, so an unset date reads null, not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? dtEmissao { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public DateTime? dtCancelamento { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }
        public int? tipo { get; set; }
        /// <summary>
        /// Vehicle, trailer and driver references are strings ending in _id. carreta1_id to
        /// carreta3_id are separate slots, and the class puts no order on them.
        /// </summary>
        public string veiculo_id { get; set; }
        public string cnpjCpfCodigoVeiculo_id { get; set; }
        public string cnpjCpfCodigoColigada_id { get; set; }
        public string carreta1_id { get; set; }
        public string carreta2_id { get; set; }
        public string carreta3_id { get; set; }
        public string motorista_id { get; set; }
        /// <summary>
        /// Origin and destination each use pais, uf and cidade fields, and only the cidade field
        /// carries the _id suffix.
        /// </summary>
        public string paisOrigem { get; set; }
        public string ufOrigem { get; set; }
        public string cidadeOrigem_id { get; set; }
        public string paisDestino { get; set; }
        public string ufDestino { get; set; }
        public string cidadeDestino_id { get; set; }
        public string numeroLacre { get; set; }
        public int? carga { get; set; }
        /// <summary>
        /// Money, weight and quantity values are decimal?, so null can be told apart from an
        /// explicit 0. valorTotalFrete is stored as given and is not derived here from the Cif and
        /// Fob fields.
        /// </summary>
        public decimal? valorCustoViagem { get; set; }
        public decimal? valorTotalMercadoria { get; set; }
        public decimal? valorTotalFreteCif { get; set; }
        public decimal? valorTotalFreteFob { get; set; }
        public decimal? valorTotalFrete { get; set; }
        public decimal? pesoTotalMercadoria { get; set; }
        public int? diferenciadorNumeroAfretamento { get; set; }
        public int? numeroAfretamento { get; set; }
        public string observacao { get; set; }
        public decimal? quantidadeEntregas { get; set; }
        public DateTime? dTPrevisaoChegada { get; set; }
        /// <summary>
        /// Plain int fields such as this one read 0 when not set, while int? fields read null. Code
        /// that tests these flags sees 0 on a new instance.
        /// </summary>
        public int emitirDocumentoManifesto { get; set; }
        public DateTime? dtChegada { get; set; }
        public string containers { get; set; }
        public int emitirAfretamentoFrotaPropria { get; set; }
        public int utilizarFormularioCasadoConhecimentoAfretamento { get; set; }
        public string cd { get; set; }
        public int proprietarioVeiculoForneceNotaFiscalServico { get; set; }
        public int? filialDestino { get; set; }
        public int? unidadeDestino { get; set; }
        public string cnpjCpfCodigoCooperativaMaoObra { get; set; }
        public int? vinculoCooperativaMaoObra_id { get; set; }
        public decimal? quantidadeMaoObraCooperativa { get; set; }
        public decimal? valorUnitarioMaoObraCooperativa { get; set; }
        public decimal? valorTotalMaoObraCooperativa { get; set; }
        public string cnpjCpfCodigoSeguradora_id { get; set; }
        public int operacao { get; set; }
        public int? moedaUtilizada_id { get; set; }
        public int? usuarioEmissor { get; set; }
        public int? trajeto { get; set; }
        public DateTime? dtSaida { get; set; }
        /// <summary>
        /// Five nullable fields shaped like filial, unidade, diferenciadorNumero, serie and numero
        /// of the key, here for a trajeto manifest. grupo and empresa are not repeated in this
        /// group.
        /// </summary>
        public int? filialManifestoTrajeto { get; set; }
        public int? unidadeManifestoTrajeto { get; set; }
        public int? diferenciadorNumeroManifestoTrajeto { get; set; }
        public int? serieManifestoTrajeto { get; set; }
        public int? numeroManifestoTrajeto { get; set; }
        public decimal? pesoTotalLiquidoMercadoria { get; set; }
        public decimal? quantidadeTotalMercadoria { get; set; }
        public decimal? valorTotalSeguro { get; set; }
        public int temporario { get; set; }
        public int? marcadorSaida { get; set; }
        public int? marcadorChegada { get; set; }
        public int obrigatorioFilialUnidadeDestino { get; set; }
        public decimal? pesoTotalBrutoMercadoria { get; set; }
        public decimal? pesoTotalCubadoMercadoria { get; set; }
        public string observacaoInterna { get; set; }
        public int? codigoUsuarioSaida_id { get; set; }
        public int? codigoUsuarioChegada_id { get; set; }
        /// <summary>
        /// The portaria groups for chegada and saida have four fields each. They have no serie
        /// field, and their numero field ends in _id.
        /// </summary>
        public int? filialPortariaChegada { get; set; }
        public int? unidadePortariaChegada { get; set; }
        public int? diferenciadorNumeroPortariaChegada { get; set; }
        public int? numeroPortariaChegada_id { get; set; }
        public int? filialPortariaSaida { get; set; }
        public int? unidadePortariaSaida { get; set; }
        public int? diferenciadorNumeroPortariaSaida { get; set; }
        public int? numeroPortariaSaida_id { get; set; }
        public DateTime? dtTrocaTemporario { get; set; }
        public decimal? pesoRealCalculado { get; set; }
        public int utilizarTrajeto { get; set; }
        public int? filialAfretamento { get; set; }
        public int? unidadeAfretamento { get; set; }
        public int utilizarContaCorrente { get; set; }
        public decimal? valorGratificacao { get; set; }
        public decimal? valorTotalCusto { get; set; }
        public decimal? tku { get; set; }
        public int? diferencaMarcador { get; set; }
        /// <summary>
        /// percDesconto and valorDesconto are separate stored values, and the class does not derive
        /// one from the other.
        /// </summary>
        public decimal? percDesconto { get; set; }
        public decimal? valorDesconto { get; set; }
        public int bloqueadoParaDesconto { get; set; }
        public decimal? valorFreteTabela { get; set; }
        public decimal? valorDiaria { get; set; }
        public decimal? valorCargaDescarga { get; set; }
        public decimal? valorAdicionalNoturno { get; set; }
        public decimal? valorBonus { get; set; }
        public decimal? valorLivre { get; set; }
        public decimal? valorCombinado { get; set; }
        public decimal? valorMaximoDiario { get; set; }
        public string descricaoValorCargaDescarga { get; set; }
        public string descricaoValorAdicionalNoturno { get; set; }
        public string descricaoValorBonus { get; set; }
        public string descricaoValorLivre { get; set; }
        public string descricaoValorCombinado { get; set; }
        /// <summary>
        /// tipoConfiguracaoTabela and complementoTipoTabela come before a six-part table reference:
        /// modelo, filial, unidade, codigo, versao, sequencia. The AcertoFinanceiro group below
        /// repeats all six, and the FreteFreteiro group repeats five of them, without sequencia.
        /// </summary>
        public int tipoConfiguracaoTabela { get; set; }
        public string complementoTipoTabela { get; set; }
        public int? modeloTabela { get; set; }
        public int? filialTabela { get; set; }
        public int? unidadeTabela { get; set; }
        public int? codigoTabela { get; set; }
        public int? versaoTabela { get; set; }
        public int? sequenciaTabela { get; set; }
        public int utilizarBaseCustoViagemFrotaPropria { get; set; }
        public int quimico { get; set; }
        public string conferente { get; set; }
        public int? vinculoConferente_id { get; set; }
        public int emitirAfretamentoManifestoColetaDistribuicaoVeiculoTerceiro { get; set; }
        public int emitirAfretamentoManifestoColetaDistribuicaoVeiculoAgregado { get; set; }
        public int lancadoGratificacao { get; set; }
        public int aproveitamento { get; set; }
        /// <summary>
        /// tipoDocumento_id sits beside the virtual tipoDocumento property at the end of the class.
        /// The Vinculado fields that follow describe a second document by type, filial, unidade,
        /// diferenciadorNumero, serie, numero, emitter and emission date.
        /// </summary>
        public int? tipoDocumento_id { get; set; }
        public int? tipoDocumentoVinculado { get; set; }
        public int? filialDocumentoVinculado { get; set; }
        public int? unidadeDocumentoVinculado { get; set; }
        public int? diferenciadorNumeroDocumentoVinculado { get; set; }
        public int? serieDocumentoVinculado { get; set; }
        public int? numeroDocumentoVinculado { get; set; }
        public string cnpjCpfCodigoEmissorDocumentoVinculado { get; set; }
        public DateTime? dtEmissaoDocumentoVinculado { get; set; }
        public DateTime? dtDesconto { get; set; }
        public int tipoDesconto { get; set; }
        /// <summary>
        /// valorCustoViagemOriginal is held apart from valorCustoViagem, so both amounts can be
        /// kept side by side.
        /// </summary>
        public decimal? valorCustoViagemOriginal { get; set; }
        public int? quantidadeColetas { get; set; }
        /// <summary>
        /// Each AcertoFinanceiro amount is assigned on its own. valorTotalAcertoFinanceiro is not
        /// summed here from the diarias, coletas, entregas and marcador amounts.
        /// </summary>
        public decimal? valorDiariasAcertoFinanceiro { get; set; }
        public decimal? valorAdicionalColetasAcertoFinanceiro { get; set; }
        public decimal? valorAdicionalEntregasAcertoFinanceiro { get; set; }
        public decimal? valorAdicionalMarcadorAcertoFinanceiro { get; set; }
        public decimal? valorTotalAcertoFinanceiro { get; set; }
        public int? quantidadeDiarias { get; set; }
        public int? quantidadeExcedenteMarcador { get; set; }
        public int? modeloTabelaAcertoFinanceiro { get; set; }
        public int? filialTabelaAcertoFinanceiro { get; set; }
        public int? unidadeTabelaAcertoFinanceiro { get; set; }
        public int? codigoTabelaAcertoFinanceiro { get; set; }
        public int? versaoTabelaAcertoFinanceiro { get; set; }
        public int? sequenciaTabelaAcertoFinanceiro { get; set; }
        public int utilizarAcertoFinanceiro { get; set; }
        /// <summary>
        /// The same five-field shape as the trajeto group, here for an origem manifest. All five
        /// are nullable, so a manifest with no origem leaves them all null.
        /// </summary>
        public int? filialManifestoOrigem { get; set; }
        public int? unidadeManifestoOrigem { get; set; }
        public int? diferenciadorNumeroManifestoOrigem { get; set; }
        public int? serieManifestoOrigem { get; set; }
        public int? numeroManifestoOrigem { get; set; }
        public decimal? valorTotalValePedagio { get; set; }
        public string numeroLiberacaoSeguradora { get; set; }
        public string cnpjCpfCodigoOperadoraFinanceira { get; set; }
        public int? vinculoOperadoraFinanceira_id { get; set; }
        public int situacaoOperadoraFinanceira { get; set; }
        public decimal? valorAdiantamentoFrotaPropria { get; set; }
        public int? empresalocadoVeiculo { get; set; }
        public int? filialLocadoVeiculo { get; set; }
        public int? unidadeLocadoVeiculo { get; set; }
        public string cnpjCpfCodigoGerenciadoraRisco { get; set; }
        public int? vinculoGerenciadoraRisco_id { get; set; }
        public string atividadeVeiculo { get; set; }
        public decimal? percCustoViagem { get; set; }
        public int tipoFrota { get; set; }
        public DateTime? dTPrevisaoSaida { get; set; }
        public string numeroGerenciamentoRisco { get; set; }
        public int? usuarioGerenciamentoRisco { get; set; }
        public int rastreamento { get; set; }
        public decimal? quantidadeMaterialAcondicionamento { get; set; }
        public int utilizarCoberturaSeguradora { get; set; }
        public int? expresso { get; set; }
        public string chaveAcessoCle { get; set; }
        /// <summary>
        /// The payment fields come in an unsuffixed set and a Saldo set, each with forma, banco,
        /// agencia, conta, tipo de conta and cartao fields. Both tipoConta fields are plain ints
        /// and read 0 when not set.
        /// </summary>
        public int pagamentoEletronicoFrete { get; set; }
        public string numeroCiot { get; set; }
        public int? bancoDepositoFrete { get; set; }
        public string agenciaDepositoFrete { get; set; }
        public string contaDepositoFrete { get; set; }
        public int tipoContaDepositoFrete { get; set; }
        public string cnpjCpfCodigoAdministradoraPef { get; set; }
        public int? vinculoAdministradoraPef_id { get; set; }
        public string numeroCartaoPef { get; set; }
        public int? formaPagamentoPef { get; set; }
        public int? ambienteIntegracaoGerenciadoraRisco { get; set; }
        public string cnpjCpfCodigoDestino_id { get; set; }
        public int? tipoInclusao { get; set; }
        public string caracteristicaVeiculo_id { get; set; }
        public decimal? percComissaoMotorista { get; set; }
        public decimal? valorAluguelCarreta { get; set; }
        public int alterarManualmenteOrdensAbastecimento { get; set; }
        public decimal? valorCustoAdicional { get; set; }
        public decimal? valorAluguelCarretaAfretamento { get; set; }
        public decimal? valorPagamentoOrdemAbastecimento { get; set; }
        public int? codigoAdministradoraPef_id { get; set; }
        public string tipoFavorecidoPefAdiantamento_id { get; set; }
        public string tipoFavorecidoPefSaldo_id { get; set; }
        public int? formaPagamentoPefSaldo { get; set; }
        public int? bancoDepositoFreteSaldo { get; set; }
        public string agenciaDepositoFreteSaldo { get; set; }
        public string contaDepositoFreteSaldo { get; set; }
        public int tipoContaDepositoFreteSaldo { get; set; }
        public string numeroCartaoPefSaldo { get; set; }
        /// <summary>
        /// temperaturaMinima and temperaturaMaxima are independent nullable values, and this class
        /// does not relate them.
        /// </summary>
        public decimal? temperaturaMinima { get; set; }
        public decimal? temperaturaMaxima { get; set; }
        public int? administradoraPef { get; set; }
        public int gerarMdfe { get; set; }
        public int situacaoMdfe { get; set; }
        public string solucaoValePedagioPef { get; set; }
        public string tipoFavorecidoPefValePedagio { get; set; }
        public string numeroCartaoPefValePedagio { get; set; }
        public decimal? valorFreteInterno { get; set; }
        public int pagarValePedagioPef { get; set; }
        public int emitirAfretamentoManifestoTransferenciaVeiculoTerceiroViagem { get; set; }
        public int emitirAfretamentoManifestoCarregamentoVeiculoTerceiroViagem { get; set; }
        public int emitirAfretamentoManifestoVazioVeiculoTerceiroViagem { get; set; }
        public int? anoGerenciamentoRisco { get; set; }
        /// <summary>
        /// Tariff totals sit beside the per-transaction values and counts. This class does not
        /// multiply them, so each total is whatever was assigned to it.
        /// </summary>
        public decimal? valorTotalTarifaSaque { get; set; }
        public decimal? valorTotalTarifaTransferencia { get; set; }
        public int? qtDtransAcaoTarifaSaque { get; set; }
        public int? qtDtransAcaoTarifaTransferencia { get; set; }
        public decimal? valorTarifaSaque { get; set; }
        public decimal? valorTarifaTransferencia { get; set; }
        public DateTime? dtVencimentoCiot { get; set; }
        public int? utilizarTabelaFreteFreteiro { get; set; }
        public int? tipoConfiguracaoTabelaFreteFreteiro { get; set; }
        public string complementoTipoTabelaFreteFreteiro { get; set; }
        public int? modeloTabelaFreteFreteiro { get; set; }
        public int? filialTabelaFreteFreteiro { get; set; }
        public int? unidadeTabelaFreteFreteiro { get; set; }
        public int? codigoTabelaFreteFreteiro { get; set; }
        public int? versaoTabelaFreteFreteiro { get; set; }
        public decimal? valorFreteContratadoCalculado { get; set; }
        public decimal? valorPedagioContratadoCalculado { get; set; }
        public int? complementoTipo { get; set; }
        /// <summary>
        /// The only navigation property. It is virtual, so a subclass may override it, and it plays
        /// no part in key, which reads only the seven scalar key fields.
        /// </summary>
        public virtual TipoDocumento tipoDocumento { get; set; }
        /// <summary>
        /// Example: grupo 1, empresa 2, filial 3, unidade_id 4, diferenciadorNumero 5, serie_id 6
        /// and numero 7 give "Grupo 1, Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 5, Serie
        /// 6, Numero 7". The last part has no trailing separator, and the labels drop the _id
        /// suffixes.
        /// </summary>
        public String keyToString() {
		    var b = new StringBuilder();
		    b.AppendFormat("Grupo {0}, ", this.grupo);
		    b.AppendFormat("Empresa {0}, ", this.empresa);
		    b.AppendFormat("Filial {0}, ", this.filial);
		    b.AppendFormat("Unidade {0}, ", this.unidade_id);
		    b.AppendFormat("DiferenciadorNumero {0}, ", this.diferenciadorNumero);
		    b.AppendFormat("Serie {0}, ", this.serie_id);
		    b.AppendFormat("Numero {0}", this.numero);
		    return b.ToString();
        }

        /// <summary>
        /// Positions 0 to 6 follow the same order as keyToString, and SetValue boxes each value as
        /// an Int32. Reordering these lines changes what every position means to callers.
        /// </summary>
        public Object[] key() {
            var k = new Object[7];
            k.SetValue(this.grupo, 0);
            k.SetValue(this.empresa, 1);
            k.SetValue(this.filial, 2);
            k.SetValue(this.unidade_id, 3);
            k.SetValue(this.diferenciadorNumero, 4);
            k.SetValue(this.serie_id, 5);
            k.SetValue(this.numero, 6);
            return k;
        }

    }
}
