/*
 * Models an Afretamento document whose six-part identity (Grupo, Empresa, Filial, Unidade,
 * DiferenciadorNumeroSequencia, NumeroSequencia) is inherited from Documento and exposed through
 * the IModel members. Every other property is a stored value: amounts, tax bases and rates,
 * vehicle and motorista ids, deposit and PEF card details, and contract terms. None of these is
 * computed or cross-checked in this class. Its AfretamentoCalculo rows live in a HashSet the
 * constructor creates, and AfretamentoCalculo has a numero property of this type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model.Base;

namespace Model
{
    public class Afretamento : Documento, IModel
    {
        public Afretamento()
        {
            // A HashSet, unlike the Lists other models use, ignores an Add of an element it
            // already holds under its equality comparison, and its enumeration order is not
            // guaranteed. Creating it here keeps the collection non-null on a new instance.
            this.afretamentoCalculo_numero = new HashSet<AfretamentoCalculo>();
        }

        /// <summary>
        /// dtinc, dtAlt and dtCancelamento are nullable, and nothing here sets them on creation or
        /// change, so they stay null until a caller assigns them.
        /// </summary>
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public DateTime? dtCancelamento { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }
        /// <summary>
        /// The totals and the net amount are independent properties. valorLiquido is not derived
        /// here from valorFreteContratado, valorTotalAdiantamentos, valorTotalacrescimos or
        /// valorTotalDescontos, so a caller that changes any of them must recompute and set it.
        /// </summary>
        public decimal? valorBaseFreteContratado { get; set; }
        public decimal? valorFreteContratado { get; set; }
        public decimal? valorBaseIrrf { get; set; }
        public decimal? valorBaseInss { get; set; }
        public decimal? valorTotalAdiantamentos { get; set; }
        public decimal? valorTotalacrescimos { get; set; }
        public decimal? valorTotalDescontos { get; set; }
        public decimal? valorLiquido { get; set; }
        public decimal? valorTaxaPedagio { get; set; }
        public string observacao { get; set; }
        public int? descarga { get; set; }
        /// <summary>
        /// percIrrf, quantidadeDependentes, valorDeducaoDependente and valorReducaoIrrf are kept
        /// beside valorBaseIrrf; no calculation links them in this class.
        /// </summary>
        public decimal? percIrrf { get; set; }
        public int? quantidadeDependentes { get; set; }
        public decimal? valorDeducaoDependente { get; set; }
        public decimal? valorReducaoIrrf { get; set; }
        public int? calcularAdiantamentoAutomatico { get; set; }
        /// <summary>
        /// Plain int flags such as this one, pedagioFreteContratado and pagarPedagio default to 0.
        /// int? flags such as calcularAdiantamentoAutomatico default to null, so null and 0 are
        /// separate states.
        /// </summary>
        public int alterarContabilizacaoManualmente { get; set; }
        public int pedagioFreteContratado { get; set; }
        public decimal? valorValePedagio { get; set; }
        public int pagarPedagio { get; set; }
        public int? usuarioEmissor { get; set; }
        public string observacaoPadrao { get; set; }
        /// <summary>
        /// veiculo_id and the carreta ids are strings with no navigation property here.
        /// cnpjCpfCodigoVeiculo_id, cnpjCpfCodigoColigada_id and motorista_id each pair with a
        /// Cadastro navigation below that is not updated when the id changes.
        /// </summary>
        public string veiculo_id { get; set; }
        public string cnpjCpfCodigoVeiculo_id { get; set; }
        public string cnpjCpfCodigoColigada_id { get; set; }
        public string carreta1_id { get; set; }
        public string carreta2_id { get; set; }
        public string carreta3_id { get; set; }
        public string motorista_id { get; set; }
        public int emissaoCasadaManifesto { get; set; }
        public int considerarAdiantamentoCombustivel { get; set; }
        public int origemInclusao { get; set; }
        public DateTime? dTPrevisaoChegada { get; set; }
        public DateTime? dtChegadaefetiva { get; set; }
        public int? filialDestino { get; set; }
        public int? unidadeDestino { get; set; }
        public decimal? valorGratificacao { get; set; }
        public int tipo { get; set; }
        public DateTime? dtBloqueio { get; set; }
        public int utilizarBaseFreteContratadoFreteFreteiroDocumento { get; set; }
        public int? empresalocadoVeiculo { get; set; }
        public int? filialLocadoVeiculo { get; set; }
        public int? unidadeLocadoVeiculo { get; set; }
        public string atividadeVeiculo { get; set; }
        public decimal? percDesconto { get; set; }
        public int utilizarConsistirPercValorMaximoFReteRecebido { get; set; }
        public decimal? valorFreteContratadoSugeridoTabela { get; set; }
        public int consistirFreteLiquidoFreteContratadoSugeridoTabela { get; set; }
        public int? usuarioreimprimiu { get; set; }
        public int? tipoTitulo_id { get; set; }
        /// <summary>
        /// Each tax keeps its situacaoTributaria code, base, rate and value as separate properties;
        /// valorPis and valorCofins are not computed from base and rate here.
        /// </summary>
        public string situacaoTributariaPis { get; set; }
        public decimal? valorBasePis { get; set; }
        public decimal? percAliquotaPis { get; set; }
        public decimal? valorPis { get; set; }
        public string situacaoTributariaCofins { get; set; }
        public decimal? valorBaseCofins { get; set; }
        public decimal? percAliquotaCofins { get; set; }
        public decimal? valorCofins { get; set; }
        public int calculaPedagioAutomatico { get; set; }
        public int? calcularFreteContratadoAutomatico { get; set; }
        public string numeroCiot { get; set; }
        public int? bancoDepositoFrete { get; set; }
        public string agenciaDepositoFrete { get; set; }
        public string contaDepositoFrete { get; set; }
        public string favorecidoDepositoFrete { get; set; }
        /// <summary>
        /// administradoraPef is an int? id with no navigation property in this class;
        /// AdministradoraPef keys on an int codigo.
        /// </summary>
        public int? administradoraPef { get; set; }
        public string numeroCartaoPef { get; set; }
        public string favorecidoPef { get; set; }
        public int? tipoInclusao { get; set; }
        public int? filialFreteCarreteiroAcertado { get; set; }
        public int? unidadeFreteCarreteiroAcertado { get; set; }
        public int? diferenciadorNumeroFreteCarreteiroAcertado { get; set; }
        public int? numeroFreteCarreteiroAcertado_id { get; set; }
        public decimal? valorPagamentoOrdemAbastecimento { get; set; }
        public int utilizarFreteCarreteiroAcertado { get; set; }
        public decimal? valorCustoAdicional { get; set; }
        public int? sequenciaPagamentoEletronicoFrete_id { get; set; }
        public int alterarManualmenteOrdensAbastecimento { get; set; }
        public decimal? valorAluguelCarreta { get; set; }
        public int? bancoContaCorrenteValePedagioVinculado { get; set; }
        public string agenciaContaCorrenteValePedagioVinculado { get; set; }
        public string contacontaCorrenteValePedagioVinculado { get; set; }
        public DateTime? dtMovimentoContaCorrenteValePedagioVinculado { get; set; }
        public int? sequenciaContaCorrenteValePedagioVinculado_id { get; set; }
        public int contabilizacaobacKground { get; set; }
        public decimal? valorTotalTarifaSaque { get; set; }
        public decimal? valorTotalTarifaTransferencia { get; set; }
        public int? qtDtransAcaoTarifaSaque { get; set; }
        public int? qtDtransAcaoTarifaTransferencia { get; set; }
        public decimal? valorTarifaSaque { get; set; }
        public decimal? valorTarifaTransferencia { get; set; }
        public decimal? valorTarifaBancaria { get; set; }
        public int acertoFinanceiroComSemPef { get; set; }
        public string atividadeVeiculoContrato { get; set; }
        public int? descontoContrato { get; set; }
        public string numeroContrato { get; set; }
        public DateTime? dtVigenciaContrato { get; set; }
        public int? tipoContrato { get; set; }
        public decimal? valorTetoDescontoContrato { get; set; }
        public decimal? percValorContrato { get; set; }
        public int? calcularPedagioContrato { get; set; }
        public int? tipoCustoContrato { get; set; }
        public decimal? valorContrato { get; set; }
        public int? centroCusto { get; set; }
        public string identificacaoAfretamentoCliente { get; set; }

        /// <summary>
        /// These navigation properties are not filled by the constructor, so they are null on a new
        /// instance until a caller sets them.
        /// </summary>
        public virtual Cadastro cnpjCpfCodigoVeiculo { get; set; }
        public virtual Cadastro motorista { get; set; }
        public virtual Cadastro cnpjCpfCodigoColigada { get; set; }
        public virtual PagamentoEletronicoFrete sequenciaPagamentoEletronicoFrete { get; set; }

        public virtual ICollection<AfretamentoCalculo> afretamentoCalculo_numero { get; set; }

        /// <summary>
        /// Every part but the last ends with ", ". Grupo 1, Empresa 2, Filial 3, Unidade 4,
        /// DiferenciadorNumeroSequencia 0 and NumeroSequencia 150 give "Grupo 1, Empresa 2, Filial
        /// 3, Unidade 4, DiferenciadorNumero 0, Numero 150".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", this.Grupo);
            sb.AppendFormat("Empresa {0}, ", this.Empresa);
            sb.AppendFormat("Filial {0}, ", this.Filial);
            sb.AppendFormat("Unidade {0}, ", this.Unidade);
            sb.AppendFormat("DiferenciadorNumero {0}, ", this.DiferenciadorNumeroSequencia);
            sb.AppendFormat("Numero {0}", this.NumeroSequencia);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the six inherited key parts at fixed positions 0 to 5, in the order keyToString
        /// prints them. AfretamentoCalculo.key() repeats these six and adds sequencia at index 6.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[6];
            key.SetValue(this.Grupo, 0);
            key.SetValue(this.Empresa, 1);
            key.SetValue(this.Filial, 2);
            key.SetValue(this.Unidade, 3);
            key.SetValue(this.DiferenciadorNumeroSequencia, 4);
            key.SetValue(this.NumeroSequencia, 5);
            return key;
        }
    }
}
