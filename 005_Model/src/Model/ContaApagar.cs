/*
 * Holds one payable-title record as a flat set of auto-properties, identified by a five-part
 * composite key and linked to its composition rows through a child collection. The only behaviour
 * is the pair of key helpers. key() returns the key values as an object array in a fixed order,
 * and keyToString() renders the same values as readable text. Both read grupo, empresa, filial,
 * unidade_id and sequencia in that order, so they stay aligned only while they list the same
 * fields. The constructor creates the child collection empty, so a new instance never starts with
 * a null list.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;
namespace Model
{
    public class ContaApagar:IModel
    {
        /// <summary>
        /// The five non-nullable ints grupo through sequencia form the identity used by key() and
        /// keyToString(). Being value types, they read 0 until assigned, so an unset instance
        /// yields a key of zeros rather than nulls.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade_id { get; set; }
        public int sequencia { get; set; }
        /// <summary>
        /// The int?, string and DateTime? fields accept null, which lets a record leave any of them
        /// unset. The plain int fields always carry a value and default to 0.
        /// </summary>
        public int? tipoDocumentoOrigem { get; set; }
        public int? grupoDocumentoOrigem { get; set; }
        public int? empresaDocumentoOrigem { get; set; }
        public int? filialDocumentoOrigem { get; set; }
        public int? unidadeDocumentoOrigem { get; set; }
        public string cnpjCpfCodigoDocumentoOrigem { get; set; }
        public Nullable<System.DateTime> dtEmissaoDocumentoOrigem { get; set; }
        public int? diferenciadorNumeroDocumentoOrigem { get; set; }
        public int? serieDocumentoOrigem { get; set; }
        public int? numeroSequenciaDocumentoOrigem { get; set; }
        public int? numeroParcela { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<System.DateTime> dtEmissaoTitulo { get; set; }
        public Nullable<System.DateTime> dtVencimento { get; set; }
        public Nullable<System.DateTime> dtCartorio { get; set; }
        public Nullable<System.DateTime> dTProtesto { get; set; }
        public Nullable<System.DateTime> dTPrevisaoPagamento { get; set; }
        public Nullable<System.DateTime> dTPagamento { get; set; }
        public int? quantidadeParcela { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public string numeroTitulo { get; set; }
        public int? reduzido_id { get; set; }
        public int? moeda_id { get; set; }
        /// <summary>
        /// Money amounts use decimal? so they keep exact base-10 values and can be null when no
        /// amount is present. Code that sums them must handle null explicitly, since adding null to
        /// a decimal? yields null.
        /// </summary>
        public decimal? valorTituloMoeda { get; set; }
        public decimal? valorTitulo { get; set; }
        public decimal? valorMulta { get; set; }
        public decimal? valorJuro { get; set; }
        public decimal? valorDesconto { get; set; }
        public decimal? valorDespesaCartorio { get; set; }
        public decimal? valorDespesaProtesto { get; set; }
        public decimal? valorPago { get; set; }
        public string observacao { get; set; }
        public string veiculo_id { get; set; }
        public string proprietario_id { get; set; }
        public int? composicao { get; set; }
        public int? tipoPagamento { get; set; }
        public string codigoBarra { get; set; }
        public string linhaDigitavel { get; set; }
        public decimal? valorPendente { get; set; }
        public int? tipoDocumentoAcertoViagem { get; set; }
        public int? filialAcertoViagem { get; set; }
        public int? unidadeAcertoViagem { get; set; }
        public int? diferenciadorNumeroAcertoViagem { get; set; }
        public int? numeroAcertoViagem { get; set; }
        public int? sequenciaReceitaAcertoViagem { get; set; }
        public int? empresaAcertoViagem { get; set; }
        /// <summary>
        /// Unlike most fields here, the following are non-nullable ints:
        /// alterarContabilizacaoManualmente, posicaoCnab, apropriacao, tipoTitulo_id,
        /// bloquearPagamento, formaPagamento, descontarFolha, informarManualmenteContrato,
        /// utilizarFluxoCaixa, idParcelaPef, tipo and contabilizacaobacKground. A new object holds
        /// 0 in each of them, never null.
        /// </summary>
        public int alterarContabilizacaoManualmente { get; set; }
        public int? usuarioMark { get; set; }
        public int posicaoCnab { get; set; }
        public int? nroRemessa { get; set; }
        public int apropriacao { get; set; }
        public int? bancoCredor { get; set; }
        public string agenciaCredor { get; set; }
        public string contaCredor { get; set; }
        public string cnpjCpfCodigoCredor { get; set; }
        public int? vinculoCredor_id { get; set; }
        public string formaLancamento { get; set; }
        public int? empresaPagador { get; set; }
        public int? bancoPagador { get; set; }
        public string agenciAPagador { get; set; }
        public string contAPagador { get; set; }
        public string codigoCedentePagador { get; set; }
        public string modalidadePagamentoPagador_id { get; set; }
        public int? usuarioEmissor { get; set; }
        public int tipoTitulo_id { get; set; }
        public string cnpjCpfCodigoAdiantamento_id { get; set; }
        public int bloquearPagamento { get; set; }
        public string tipoServico { get; set; }
        public int? usuarioMarkCnab { get; set; }
        public int? numeroRetorno { get; set; }
        public int? tipoDocumento { get; set; }
        public int? reduzidoDebito_id { get; set; }
        public int formaPagamento { get; set; }
        public decimal? valorRetencaoPagamentoPisCofinsCsll { get; set; }
        public int? moedaPagamentoOutraMoeda_id { get; set; }
        public DateTime? dtCambioPagamentoOutraMoeda { get; set; }
        public decimal? valorCambioPagamentoOutraMoeda { get; set; }
        public decimal? valorTituloMoedaPagamentoOutraMoeda { get; set; }
        public int descontarFolha { get; set; }
        public int? sequenciaRhCalculo { get; set; }
        public int informarManualmenteContrato { get; set; }
        public int? tipoComposicao { get; set; }
        public string codigoCobranca { get; set; }
        public int? sequenciapef_id { get; set; }
        public string cnpjCpfCodigoAdministradoraPef { get; set; }
        public int? vinculoAdministradoraPef_id { get; set; }
        public int? tipoPef { get; set; }
        public int? situacaoPefInterno { get; set; }
        public string situacaoPefAdministradora { get; set; }
        public int utilizarFluxoCaixa { get; set; }
        public int idParcelaPef { get; set; }
        public int tipo { get; set; }
        public string tipoFavorecidoPef { get; set; }
        public int? usuarioMarkPef { get; set; }
        /// <summary>
        /// The ...Moeda amounts parallel valorMulta, valorJuro, valorDesconto,
        /// valorDespesaCartorio, valorDespesaProtesto, valorPendente and valorPago field by field.
        /// Nothing in this class keeps each pair consistent.
        /// </summary>
        public decimal? valorMultaMoeda { get; set; }
        public decimal? valorJuroMoeda { get; set; }
        public decimal? valorDescontoMoeda { get; set; }
        public decimal? valorDespesaCartorioMoeda { get; set; }
        public decimal? valorDespesaProtestoMoeda { get; set; }
        public decimal? valorPendenteMoeda { get; set; }
        public decimal? valorPagoMoeda { get; set; }
        public string inDentificadorDesfazerPagamento { get; set; }
        public int contabilizacaobacKground { get; set; }
        public int? geraCreditoPisCofins { get; set; }
        public string naturezaBaseCalculoCredito { get; set; }
        public string indicadorOrigemCredito { get; set; }
        public string cSTPis { get; set; }
        public decimal? valorBaseCalculoPis { get; set; }
        public decimal? percAliquotaPis { get; set; }
        public decimal? valorPis { get; set; }
        public string cStCofins { get; set; }
        public decimal? valorBaseCalculoCofins { get; set; }
        public decimal? percAliquotaCofins { get; set; }
        public decimal? valorCofins { get; set; }
        public decimal? valorTituloPendente { get; set; }
        public decimal? valorTituloUtilizado { get; set; }
        public decimal? valorTituloaUtilizar { get; set; }
        public int? usuarioMarkAdiantamento { get; set; }
        public int? codigoFormaLancamentoInterna { get; set; }
        public string codigodaReceitadotributo { get; set; }
        public string identificadorFgts { get; set; }
        public string lacreconectiVidaDeSocial { get; set; }
        public string digitolagReconectiVidaDeSocial { get; set; }
        public decimal? valorReceitabrutaAcumulada { get; set; }
        public decimal? percentualSobreReceitabrutaAcumulada { get; set; }
        public decimal? valorSaldoTitulo { get; set; }
        public DateTime? dtLiberacaoPef { get; set; }
        public int? lancarLiquidoTitulo { get; set; }

        /// <summary>
        /// proprietario and cnpjCpfCodigoAdiantamento point to Cadastro objects and are virtual, so
        /// a derived type may override them. Nothing in this class sets them from proprietario_id
        /// or cnpjCpfCodigoAdiantamento_id.
        /// </summary>
        public virtual Cadastro proprietario { get; set; }
        public virtual Cadastro cnpjCpfCodigoAdiantamento { get; set; }
        /// <summary>
        /// Child composition rows, whose ContaApagarComposicao.sequencia property refers back to
        /// this object.
        /// </summary>
        public virtual ICollection<ContaApagarComposicao> contaApagarComposicao_sequencia { get; set; }

        /// <summary>
        /// Starting the collection as an empty List lets callers add composition rows at once
        /// without a null check. The public setter can still replace it, including with null.
        /// </summary>
        public ContaApagar()
        {
            contaApagarComposicao_sequencia = new List<ContaApagarComposicao>();
        }

        /// <summary>
        /// Each part ends with a comma and a space. So grupo 1, empresa 2, filial 3, unidade_id 4,
        /// sequencia 5 gives "Grupo 1, Empresa 2, Filial 3, Unidade 4, Sequencia 5, ", trailing
        /// separator included.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", grupo);
            sb.AppendFormat("Empresa {0}, ", empresa);
            sb.AppendFormat("Filial {0}, ", filial);
            sb.AppendFormat("Unidade {0}, ", unidade_id);
            sb.AppendFormat("Sequencia {0}, ", sequencia);
            return sb.ToString();
        }
        /// <summary>
        /// Returns a new array with each int boxed, in the order grupo, empresa, filial,
        /// unidade_id, sequencia. Callers that match keys by position depend on that order.
        /// </summary>
        public object[] key()
        {
            // The length must equal the number of SetValue calls below. Adding a key field without
            // enlarging it makes SetValue throw IndexOutOfRangeException, and enlarging it without
            // filling the new slot leaves a null entry.
            object[] retorno = new object[5];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(filial, 2);
            retorno.SetValue(unidade_id, 3);
            retorno.SetValue(sequencia, 4);
            return retorno;
        }
    }
}
