/*
 * Holds one Conhecimento record as a flat set of auto-properties on top of Documento, plus two
 * members that expose its identifying key. Nothing here validates or computes: every property is a
 * plain getter and setter, so the values and their consistency come wholly from the code that
 * fills the object. The seven key parts (Grupo, Empresa, Filial, Unidade,
 * DiferenciadorNumeroSequencia, Serie, NumeroSequencia) are inherited through Documento. key()
 * returns them as an array and keyToString() renders them as text, both in the same fixed order.
 * Both key members are declared with new, which hides rather than overrides an inherited member of
 * the same signature, so a call through a Documento-typed reference does not reach these versions.
 */
using Model.Base;
using System;

namespace Model
{
    /// <summary>
    /// Derives from Documento and lists IModel again. Beyond the inherited members, it adds only
    /// data and the two key members.
    /// </summary>
    public class Conhecimento : Documento, IModel
    {

        /// <summary>
        /// The body is empty. The implicit call to Documento's parameterless constructor runs
        /// first. After that, every property here keeps its default: null for each Nullable and
        /// string property, and 0 for each plain int property such as digitarItensNotaFiscal or
        /// tipo_id. A fresh instance therefore cannot tell "unset" from zero for the plain int
        /// members.
        /// </summary>
        public Conhecimento()
        {
            
        }

        /// <summary>
        /// Dates are all Nullable&lt;DateTime&gt;, so null is the only way to mark one as absent.
        /// None is stamped automatically, including dtinc and dtAlt, which stay null until a caller
        /// assigns them.
        /// </summary>
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<System.DateTime> dTPrevisaoEntrega { get; set; }
        public Nullable<System.DateTime> dtCancelamento { get; set; }
        public Nullable<System.DateTime> dtExecucao { get; set; }
        /// <summary>
        /// Reading .Value on a Nullable&lt;int&gt; that was never assigned throws
        /// InvalidOperationException. Readers should test HasValue or use GetValueOrDefault, which
        /// returns 0.
        /// </summary>
        public Nullable<int> codigoUsuario { get; set; }
        public Nullable<int> semaforo { get; set; }
        /// <summary>
        /// Members ending in _id are not typed alike: veiculo_id and the city ids are string,
        /// naturezaOperacao_id is Nullable&lt;int&gt;, and numeroLoteCte_id is
        /// Nullable&lt;long&gt;. A change of key type in one place does not carry over to the
        /// others.
        /// </summary>
        public string veiculo_id { get; set; }
        public string cnpjCpfCodigoVeiculo { get; set; }
        public string motorista { get; set; }
        public Nullable<int> naturezaOperacao_id { get; set; }
        public Nullable<int> pagadorFrete { get; set; }
        public string remetente { get; set; }
        public string destinatario { get; set; }
        public string consignatario { get; set; }
        public string redespacho { get; set; }
        public string paisColeta { get; set; }
        public string ufColeta { get; set; }
        public string cidadeColeta_id { get; set; }
        public string paisEntrega { get; set; }
        public string ufEntrega { get; set; }
        public string cidadeEntrega_id { get; set; }
        /// <summary>
        /// Money amounts are decimal? throughout, which keeps base-ten sums exact. Null and 0 are
        /// distinct values, and the class turns neither into the other.
        /// </summary>
        public Nullable<decimal> valorTotalPrestacao { get; set; }
        public Nullable<int> faturado { get; set; }
        public Nullable<int> filialDestino { get; set; }
        public Nullable<int> unidadeDestino { get; set; }
        public Nullable<int> numeroControleFormulario { get; set; }
        public string carreta1_id { get; set; }
        public string carreta2_id { get; set; }
        public string carreta3_id { get; set; }
        /// <summary>
        /// The ...Tabela members from here to regiaoDestinoTabela, plus bairroOrigemTabela and
        /// bairroDestinoTabela further down, are independent fields. The class keeps no link
        /// between a table code, its version and its origin or destination, so they stay consistent
        /// only if assigned together.
        /// </summary>
        public Nullable<int> utilizarTabela { get; set; }
        public Nullable<int> tipoConfiguracaoTabela { get; set; }
        public string complementoTipoTabela { get; set; }
        public Nullable<int> modeloTabela { get; set; }
        public Nullable<int> filialTabela { get; set; }
        public Nullable<int> unidadeTabela { get; set; }
        public Nullable<int> codigoTabela { get; set; }
        public Nullable<int> versaoTabela { get; set; }
        public Nullable<int> sequenciaTabela { get; set; }
        public string paisOrigemTabela { get; set; }
        public string ufOrigemTabela_id { get; set; }
        public string cidadeOrigemTabela_id { get; set; }
        public string regiaoOrigemTabela { get; set; }
        public string paisDestinoTabela { get; set; }
        public string ufDestinoTabela_id { get; set; }
        public string cidadeDestinoTabela_id { get; set; }
        public string regiaoDestinoTabela { get; set; }
        public string condicaoEspecialTabela { get; set; }
        public Nullable<int> tarifaTabela { get; set; }
        public Nullable<int> calcularPesoQuantidade { get; set; }
        /// <summary>
        /// quantidade, pesoBruto, pesoImpureza, peso and pesoCubado are separate settable values.
        /// peso is not derived here: with pesoBruto 1000 and pesoImpureza 50, peso keeps whatever
        /// was last assigned rather than becoming 950.
        /// </summary>
        public Nullable<decimal> quantidade { get; set; }
        public Nullable<decimal> pesoBruto { get; set; }
        public Nullable<decimal> pesoImpureza { get; set; }
        public Nullable<decimal> peso { get; set; }
        public Nullable<decimal> pesoCubado { get; set; }
        public Nullable<decimal> valorTotalMercadoria { get; set; }
        /// <summary>
        /// valorTotalTaxas is not summed from the valorTaxa... members around it. Setting
        /// valorTaxaGris to 10 and valorTaxaSeguro to 5 leaves valorTotalTaxas unchanged, so a
        /// total has to be recomputed and assigned explicitly.
        /// </summary>
        public Nullable<decimal> valorTaxaDespacho { get; set; }
        public Nullable<decimal> valorTaxasecCat { get; set; }
        public Nullable<decimal> valorTaxaaDEme { get; set; }
        public Nullable<decimal> valorTaxaGris { get; set; }
        public Nullable<decimal> valorTaxaSeguro { get; set; }
        public Nullable<decimal> valorTaxaEntrega { get; set; }
        public Nullable<decimal> valorTaxaDescarga { get; set; }
        public Nullable<decimal> valorTaxaReembolso { get; set; }
        public Nullable<decimal> valorTaxaPedagio { get; set; }
        public Nullable<decimal> valorTotalTaxas { get; set; }
        public Nullable<decimal> valorFretePeso { get; set; }
        public Nullable<decimal> tarifaPercValorFrete { get; set; }
        public Nullable<decimal> valorFreteMercadoria { get; set; }
        public Nullable<decimal> valorDesconto { get; set; }
        public Nullable<decimal> valorLiquido { get; set; }
        /// <summary>
        /// seguroRcfdc_id is a nullable int key, while its percentage and value are decimals.
        /// valorTotalSeguro is stored as given, not computed from valorSeguroRcfdc and
        /// valorSeguroRctrc.
        /// </summary>
        public Nullable<int> seguroRcfdc_id { get; set; }
        public Nullable<decimal> percSeguroRcfdc { get; set; }
        public Nullable<decimal> valorSeguroRcfdc { get; set; }
        public Nullable<decimal> percSeguroRctrc { get; set; }
        public Nullable<decimal> valorSeguroRctrc { get; set; }
        public Nullable<decimal> valorTotalSeguro { get; set; }
        public Nullable<decimal> valorMercadoriaSeguroComplementar { get; set; }
        /// <summary>
        /// Tax members follow a base, rate and value pattern (valorBaseCalculo..., percAliquota...,
        /// valor...) that repeats below for several taxes. The class never multiplies base by rate,
        /// so a base of 1000 with a rate of 12 leaves valorIcms untouched unless a caller sets it.
        /// </summary>
        public Nullable<decimal> valorBaseCalculoIcms { get; set; }
        public Nullable<decimal> percAliquotaIcms { get; set; }
        public Nullable<decimal> valorIcms { get; set; }
        public Nullable<decimal> valorIcmsSubstituicaoTributaria { get; set; }
        public Nullable<decimal> valorIcmsIsento { get; set; }
        public Nullable<decimal> valorIcmsOutros { get; set; }
        public Nullable<int> complementar { get; set; }
        public Nullable<decimal> valorBaseCalculoIss { get; set; }
        public Nullable<decimal> percAliquotaIss { get; set; }
        public Nullable<decimal> valorIss { get; set; }
        public Nullable<int> cargaExpressa { get; set; }
        public Nullable<int> prazoPadraoEntrega { get; set; }
        public Nullable<int> adicionalEntrega { get; set; }
        public Nullable<int> reentrega { get; set; }
        /// <summary>
        /// The five ...CtrcOrigem members mirror positions 2 to 6 of the array built by key():
        /// filial, unidade, diferenciador, serie and numero. Each is nullable and set
        /// independently, so a partly filled reference can be stored.
        /// </summary>
        public Nullable<int> filialCtrcOrigem { get; set; }
        public Nullable<int> unidadeCtrcOrigem { get; set; }
        public Nullable<int> diferenciadorNumeroCtrcOrigem { get; set; }
        public Nullable<int> serieCtrcOrigem { get; set; }
        public Nullable<int> numeroCtrcOrigem { get; set; }
        /// <summary>
        /// The three observacao strings are kept separately. The class does not combine them into
        /// one text.
        /// </summary>
        public string observacaoPadrao { get; set; }
        public string observacaoIcms { get; set; }
        public string observacaoDigitada { get; set; }
        public Nullable<int> condicaoPagamento_id { get; set; }
        public Nullable<int> alterarParcelasManualmente { get; set; }
        public Nullable<int> lotacao { get; set; }
        public Nullable<decimal> valorAdicionalCargaExpressa { get; set; }
        public Nullable<decimal> valorPedagioDestacado { get; set; }
        public Nullable<decimal> quantidadeEntregas { get; set; }
        public Nullable<decimal> valorAdicionaladValorem { get; set; }
        public Nullable<int> tipoIcms { get; set; }
        public Nullable<int> classificacaoIcms { get; set; }
        public Nullable<decimal> percTaxaAdministracao { get; set; }
        public Nullable<decimal> valorTaxaAdministracao { get; set; }
        public Nullable<int> pedagioCompoeBaseCalculo { get; set; }
        /// <summary>
        /// This is the first plain int member; many more follow. Unlike Nullable&lt;int&gt;, these
        /// cannot hold null and start at 0, so a new instance reports 0 for digitarItensNotaFiscal,
        /// fReteRedespacho, faturarEmissao and the others of this type.
        /// </summary>
        public int digitarItensNotaFiscal { get; set; }
        public int alterarContabilizacaoManualmente { get; set; }
        public Nullable<int> usuarioMarkManifesto { get; set; }
        public int fReteRedespacho { get; set; }
        public int utilizarPesoBruto { get; set; }
        public Nullable<int> quantidadeEtiquetas { get; set; }
        public int faturarEmissao { get; set; }
        /// <summary>
        /// The bank members mix types: bancoCedente is Nullable&lt;int&gt;, while agenciaCedente,
        /// contaCedente and codigoCedente are strings. Leading zeros survive only in the string
        /// members, since an int drops them.
        /// </summary>
        public Nullable<int> bancoCedente { get; set; }
        public string agenciaCedente { get; set; }
        public string contaCedente { get; set; }
        public string codigoCedente { get; set; }
        public string modalidadeCobranca_id { get; set; }
        public Nullable<int> filialCarteira { get; set; }
        public Nullable<int> unidadeCarteira { get; set; }
        public Nullable<System.DateTime> dTAgendamentoEntrega { get; set; }
        public int icmsFrete { get; set; }
        public Nullable<decimal> quantidadeReferenciaCalculo { get; set; }
        public Nullable<int> parametroOrigemTabela { get; set; }
        public Nullable<int> filialOrigemTabela { get; set; }
        public Nullable<int> unidadeOrigemTabela { get; set; }
        public Nullable<int> parametroDestinoTabela { get; set; }
        public Nullable<int> filialDestinoTabela { get; set; }
        public Nullable<int> unidadeDestinoTabela { get; set; }
        public int utilizarTabelaAfretamento { get; set; }
        public Nullable<decimal> valorFreteFreteiro { get; set; }
        public Nullable<decimal> valorPedagioFreteiro { get; set; }
        public Nullable<System.DateTime> dtExportacaoCliente { get; set; }
        public Nullable<decimal> m3 { get; set; }
        public Nullable<decimal> valorContabil { get; set; }
        public int tipoPrazoEntrega { get; set; }
        public int devolucao { get; set; }
        public Nullable<int> tipoFrete_id { get; set; }
        public string numeroPasta { get; set; }
        public string numeroDtadi { get; set; }
        public Nullable<int> tipoCarga { get; set; }
        public Nullable<int> estabelecimentoOrigem { get; set; }
        public Nullable<int> estabelecimentoDestino { get; set; }
        public Nullable<decimal> percBaseCalculoIcms { get; set; }
        public int embutirIcmSPedagio { get; set; }
        public string cnpjCpfCodigoPagadorFrete { get; set; }
        public int alteradoImpostosManualmente { get; set; }
        public string naturezaMercadoria { get; set; }
        public string especieMercadoria { get; set; }
        public int tipoFreteInformadoManualmente { get; set; }
        public int cortesia { get; set; }
        public int alteradoSegurosManualmente { get; set; }
        public Nullable<int> usuarioEmissor { get; set; }
        /// <summary>
        /// The ...ConhecimentoAereo members form another composite reference: grupo, empresa,
        /// filial, unidade, an emitter string, diferenciador, serie and numero. All are held as
        /// independent nullable members with nothing tying them together.
        /// </summary>
        public Nullable<int> grupoConhecimentoAereo { get; set; }
        public Nullable<int> empresaConhecimentoAereo { get; set; }
        public Nullable<int> filialConhecimentoAereo { get; set; }
        public Nullable<int> unidadeConhecimentoAereo { get; set; }
        public string cnpjCpfCodigoEmissorConhecimentoAereo { get; set; }
        public Nullable<int> diferenciadorNumeroConhecimentoAereo { get; set; }
        public Nullable<int> serieConhecimentoAereo { get; set; }
        public Nullable<int> numeroConhecimentoAereo { get; set; }
        public Nullable<decimal> percSeguroRctac { get; set; }
        public Nullable<decimal> valorSeguroRctac { get; set; }
        public Nullable<System.DateTime> dtEntrega { get; set; }
        public int informarNaturezaMercadoria { get; set; }
        public int informarEspecieMercadoria { get; set; }
        public Nullable<decimal> quantidadeCalculoFrete { get; set; }
        public int utilizarQuantidadeCalculoFrete { get; set; }
        /// <summary>
        /// The ...InscricaoEstadualDiferenciada members for remetente, destinatario, consignatario
        /// and redespacho are plain int and default to 0. The expedidor and recebedor versions
        /// further down are Nullable&lt;int&gt; and default to null, so code comparing them has to
        /// allow for both.
        /// </summary>
        public int remetenteInscricaoEstadualDiferenciada { get; set; }
        public int destinatarioInscricaoEstadualDiferenciada { get; set; }
        public int consignatarioInscricaoEstadualDiferenciada { get; set; }
        public int redespachoInscricaoEstadualDiferenciada { get; set; }
        public int liberarImpressaoDocumentoDigitacaoNotaFiscal { get; set; }
        public int informadoRedespacho { get; set; }
        public int tipoInclusao { get; set; }
        public int complementarImposto { get; set; }
        public string observacaoLivroFiscal { get; set; }
        public int tipoCargaInformadoManualmente { get; set; }
        public int tipoNumeroDtadi { get; set; }
        public string despachante { get; set; }
        public int estufagem { get; set; }
        public int tamanhoContainer { get; set; }
        /// <summary>
        /// Here the filial member has no suffix but the unidade member carries _id. Both are
        /// Nullable&lt;int&gt; regardless of the naming.
        /// </summary>
        public Nullable<int> filialConfiguracaoespeCificaImpressao { get; set; }
        public Nullable<int> unidadeConfiguracaoespeCificaImpressao_id { get; set; }
        public Nullable<decimal> percBaseCalculoIcmsSubstituicaoTributaria { get; set; }
        public Nullable<decimal> valorBaseCalculoIcmsSubstituicaoTributaria { get; set; }
        public Nullable<decimal> percAliquotaIcmsSubstituicaoTributaria { get; set; }
        public Nullable<decimal> valorBaseCalculoIcmsCreditoPresumido { get; set; }
        public Nullable<decimal> percAliquotaIcmsCreditoPresumido { get; set; }
        public Nullable<decimal> valorIcmsCreditoPresumido { get; set; }
        public Nullable<decimal> valorIcmsSubstituicaoTributariaObservacaoIcms { get; set; }
        /// <summary>
        /// Origin and destination for the tax calculation each come as a pais, uf and cidade triple
        /// of strings, plus a plain int alterado...Manualmente member. The class keeps no
        /// connection between a triple and its int.
        /// </summary>
        public string paisOrigemCalculoImposto { get; set; }
        public string ufOrigemCalculoImposto { get; set; }
        public string cidadeOrigemCalculoImposto_id { get; set; }
        public int alteradoOrigemCalculoImpostoManualmente { get; set; }
        public string paisDestinoCalculoImposto { get; set; }
        public string ufDestinoCalculoImposto { get; set; }
        public string cidadeDestinoCalculoImposto_id { get; set; }
        public int alteradoDestinoCalculoImpostoManualmente { get; set; }
        public int pagadorFreteEmissao { get; set; }
        public int refaturado { get; set; }
        public int alterarComissoesManualmente { get; set; }
        public int mercadoriaDeStinadaExportacao { get; set; }
        public int mercadoriaDeStinadaExportacaoInformadoManualmente { get; set; }
        public Nullable<int> usuarioMarkRateio { get; set; }
        public string rota_id { get; set; }
        public Nullable<decimal> pesoLiquido { get; set; }
        public int utilizarPesoLiquido { get; set; }
        public int ajustarValorFrete { get; set; }
        /// <summary>
        /// Four retained amounts (Pis, Cofins, Csll, Ir) each repeat the base, rate and value
        /// triple. That makes twelve nullable decimals, none computed from the others.
        /// </summary>
        public Nullable<decimal> valorBaseCalculoPisRetido { get; set; }
        public Nullable<decimal> percAliquotaPisRetido { get; set; }
        public Nullable<decimal> valorPisRetido { get; set; }
        public Nullable<decimal> valorBaseCalculoCofinsRetido { get; set; }
        public Nullable<decimal> percAliquotaCofinsRetido { get; set; }
        public Nullable<decimal> valorCofinsRetido { get; set; }
        public Nullable<decimal> valorBaseCalculoCsllRetido { get; set; }
        public Nullable<decimal> percAliquotaCsllRetido { get; set; }
        public Nullable<decimal> valorCsllRetido { get; set; }
        public Nullable<decimal> valorBaseCalculoIrRetido { get; set; }
        public Nullable<decimal> percAliquotaIrRetido { get; set; }
        public Nullable<decimal> valorIrRetido { get; set; }
        public Nullable<decimal> valorTotalMercadoriaCalculoFrete { get; set; }
        public int utilizarValorMercadoriaCalculoFrete { get; set; }
        /// <summary>
        /// comboio and containerVazio are plain ints starting at 0. containers is free text,
        /// separate from tipoContainer_id and quantidadePallets.
        /// </summary>
        public int comboio { get; set; }
        public int containerVazio { get; set; }
        public Nullable<int> tipoContainer_id { get; set; }
        public string containers { get; set; }
        public Nullable<int> quantidadePallets { get; set; }
        public Nullable<int> usuarioMarkProtocolo { get; set; }
        /// <summary>
        /// numeroLoteCte_id, numeroProtocoloCte and numeroProtocoloCancelamentoCte are
        /// Nullable&lt;long&gt;, which holds values past int's 2147483647 limit. situacaoCte is a
        /// plain int that starts at 0.
        /// </summary>
        public int emissaoEletronica { get; set; }
        public string ufEmissorCte { get; set; }
        public Nullable<long> numeroLoteCte_id { get; set; }
        public Nullable<int> ambienteEmissaoCte { get; set; }
        public Nullable<int> contingenciaCte { get; set; }
        public int situacaoCte { get; set; }
        public Nullable<long> numeroProtocoloCte { get; set; }
        public Nullable<int> dacteImpressa { get; set; }
        public Nullable<long> numeroProtocoloCancelamentoCte { get; set; }
        public Nullable<int> empresalocadoVeiculo { get; set; }
        public Nullable<int> filialLocadoVeiculo { get; set; }
        public Nullable<int> unidadeLocadoVeiculo { get; set; }
        /// <summary>
        /// tipo_id, tipoServico and the ints that follow are non-nullable, so each reads 0 until
        /// assigned.
        /// </summary>
        public int tipo_id { get; set; }
        public int tipoServico { get; set; }
        public int clienteRetiraDestino { get; set; }
        public int icmsDiferido { get; set; }
        public int seguroFrete { get; set; }
        public Nullable<decimal> percSeguroFrete { get; set; }
        public string atividadeVeiculo { get; set; }
        public int lotacaoEmissaoEletronica { get; set; }
        public Nullable<int> codigoProjetoApisul { get; set; }
        public int limiteCreditoBloqueado { get; set; }
        /// <summary>
        /// The four valorFreteFormula members pair with the four embutirIcmsValorFreteFormula int
        /// members below through their trailing letter, a to d. That pairing exists only in the
        /// names, so adding or renaming one side does not update the other.
        /// </summary>
        public Nullable<decimal> valorFreteFormulaa { get; set; }
        public Nullable<decimal> valorFreteFormulab { get; set; }
        public Nullable<decimal> valorFreteFormulac { get; set; }
        public Nullable<decimal> valorFreteFormulad { get; set; }
        public int embutirIcmsValorFreteFormulaa { get; set; }
        public int embutirIcmsValorFreteFormulab { get; set; }
        public int embutirIcmsValorFreteFormulac { get; set; }
        public int embutirIcmsValorFreteFormulad { get; set; }
        public int utilizarNsu { get; set; }
        /// <summary>
        /// expedidor, recebedor and cnpjCpfCodigoTomadorServico are strings, while tomadorServico
        /// beside them is Nullable&lt;int&gt;. The class does not keep them in agreement.
        /// </summary>
        public string expedidor { get; set; }
        public string recebedor { get; set; }
        public string cnpjCpfCodigoTomadorServico { get; set; }
        public Nullable<int> tomadorServico { get; set; }
        public Nullable<int> expedidorInscricaoEstadualDiferenciada { get; set; }
        public Nullable<int> recebedorInscricaoEstadualDiferenciada { get; set; }
        public string bairroOrigemTabela { get; set; }
        public string bairroDestinoTabela { get; set; }
        public string bairroColeta { get; set; }
        public string bairroEntrega { get; set; }
        public Nullable<decimal> valorFreteOrigem { get; set; }
        public Nullable<decimal> valorTotalMercadoriaEfeitoSeguro { get; set; }
        public string paisDeSemBaracoAduaneiro { get; set; }
        public string ufDeSemBaracoAduaneiro { get; set; }
        public string cidadedeSemBaracoAduaneiro_id { get; set; }
        /// <summary>
        /// The NotaFiscalEntradaAnulacao members (a code string, a date, serie and numero) are four
        /// separate nullable values that may be partly filled.
        /// </summary>
        public Nullable<System.DateTime> dtInicioDescarga { get; set; }
        public string cnpjCpfCodigoNotaFiscalEntradaAnulacao { get; set; }
        public Nullable<System.DateTime> dtEmissaoNotaFiscalEntradaAnulacao { get; set; }
        public Nullable<int> serieNotaFiscalEntradaAnulacao { get; set; }
        public Nullable<int> numeroNotaFiscalEntradaAnulacao { get; set; }
        /// <summary>
        /// temperaturaMinima and temperaturaMaxima are independent setters. The class does not
        /// compare them, so a minimum above the maximum is stored as given.
        /// </summary>
        public Nullable<decimal> temperaturaMinima { get; set; }
        public Nullable<decimal> temperaturaMaxima { get; set; }
        public Nullable<decimal> valorBasePis { get; set; }
        public Nullable<decimal> percAliquotaPis { get; set; }
        public Nullable<decimal> valorPis { get; set; }
        public Nullable<decimal> valorBaseCofins { get; set; }
        public Nullable<decimal> percAliquotaCofins { get; set; }
        public Nullable<decimal> valorCofins { get; set; }
        /// <summary>
        /// Coordinates are decimal? rather than double, and no range is checked. Values outside -90
        /// to 90 for latitude or -180 to 180 for longitude are stored unchanged.
        /// </summary>
        public Nullable<decimal> latitudeColeta { get; set; }
        public Nullable<decimal> longitudeColeta { get; set; }
        public Nullable<decimal> latitudeEntrega { get; set; }
        public Nullable<decimal> longitudeEntrega { get; set; }
        public int quantidadeEtiquetasIdentificacaoVolume { get; set; }
        public string situacaoTributariaPis { get; set; }
        public string situacaoTributariaCofins { get; set; }
        /// <summary>
        /// reduzidoCreditoVenda_id and sequenciaContingencia_id are nullable ints, while
        /// situacaoTributariaPis and situacaoTributariaCofins just above are strings.
        /// </summary>
        public Nullable<int> reduzidoCreditoVenda_id { get; set; }
        public Nullable<int> modalidadeContingencia { get; set; }
        public Nullable<int> sequenciaContingencia_id { get; set; }
        public Nullable<int> usuarioMarkRoteiroCarregamento { get; set; }
        public string dadosAdicionaisCte { get; set; }
        public Nullable<int> usuarioLoteCte_id { get; set; }
        public Nullable<int> responsavelSeguro { get; set; }
        public string situacaoTributariaIcms { get; set; }
        public Nullable<decimal> valorBaseCalculoAproveitamentoCreditoIcms { get; set; }
        public Nullable<decimal> percAliquotaAproveitamentoCreditoIcms { get; set; }
        public Nullable<decimal> valorAproveitamentoCreditoIcms { get; set; }
        public Nullable<int> opcaoFiscalEmitente { get; set; }
        public Nullable<decimal> pesobalanca { get; set; }
        /// <summary>
        /// The ...UfterMinoPrestacao, ...UfInicioPrestacao and ...FundoCombatepobreza members are
        /// nullable decimals stored as given. valorIcmspartilha is not computed from the UF values
        /// beside it.
        /// </summary>
        public Nullable<decimal> valorBaseCalculoIcmsUfterMinoPrestacao { get; set; }
        public Nullable<decimal> percAliquotaIcmsInternaUfterMinoPrestacao { get; set; }
        public Nullable<decimal> valorIcmsUfInternaterMinoPrestacao { get; set; }
        public Nullable<decimal> valorIcmspartilha { get; set; }
        public Nullable<decimal> percpartilhaIcmsUfterMinoPrestacao { get; set; }
        public Nullable<decimal> valorIcmsUfterMinoPrestacao { get; set; }
        public Nullable<decimal> valorIcmsUfInicioPrestacao { get; set; }
        public Nullable<decimal> percAliquotaIcmsFundoCombatepobrezaUfterMinoPrestacao { get; set; }
        public Nullable<decimal> valorIcmsFundoCombatepobrezaUfterMinoPrestacao { get; set; }
        public int dacteImpressaAutomatica { get; set; }
        public Nullable<int> usuarioMarkRedespachoContratado { get; set; }
        /// <summary>
        /// The ContribuicaoPrevIdenciaria members repeat the value, rate and base triple, but in
        /// reverse order. None is derived from the others.
        /// </summary>
        public Nullable<decimal> valorContribuicaoPrevIdenciaria { get; set; }
        public Nullable<decimal> percAliquotaContribuicaoPrevIdenciaria { get; set; }
        public Nullable<decimal> valorBaseContribuicaoPrevIdenciaria { get; set; }
        public Nullable<int> usuarioMarkPortal { get; set; }
        public int definIrImpostos { get; set; }
        /// <summary>
        /// fileInterCompany is Nullable&lt;long&gt;, unlike most numeric references here, which are
        /// int.
        /// </summary>
        public Nullable<long> fileInterCompany { get; set; }
        public Nullable<decimal> percReducaoBaseCalculoIcmsOutraUf { get; set; }
        public Nullable<decimal> valorBaseCalculooIcmsutraUf { get; set; }
        public Nullable<decimal> percAliquotaIcmsOutraUf { get; set; }
        public Nullable<decimal> valorIcmsOutraUf { get; set; }
        public int negociavel { get; set; }
        public string numeroagrupadorDocumentoAutomatico { get; set; }
        public Nullable<int> usuarioMarkgnre { get; set; }
        public Nullable<long> tiponegocio_id { get; set; }
        /// <summary>
        /// These four long-named members repeat the ICMS substitution triple for a second case,
        /// kept apart from the percBaseCalculoIcmsSubstituicaoTributaria group above.
        /// </summary>
        public Nullable<decimal> percBaseCalculoIcmsSubstituicaoTributariarepetIdasPreStAcoes { get; set; }
        public Nullable<decimal> valorBaseCalculoIcmsSubstituicaoTributariarepetIdasPreStAcoes { get; set; }
        public Nullable<decimal> percAliquotaIcmsSubstituicaoTributariarepetIdasPreStAcoes { get; set; }
        public Nullable<decimal> valorIcmsSubstituicaoTributariarepetIdasPreStAcoes { get; set; }
        public Nullable<int> usuarioMarkProgramacaoEmbarque { get; set; }
        /// <summary>
        /// ixlaNor is the last plain int and, like the others of its type, starts at 0.
        /// </summary>
        public int ixlaNor { get; set; }


        /// <summary>
        /// Builds a space-separated label of the seven key parts, each preceded by a fixed
        /// lowercase word. With Grupo 1, Empresa 2, Filial 3, Unidade 4,
        /// DiferenciadorNumeroSequencia 0, Serie 1 and NumeroSequencia 123, it returns "grupo 1
        /// empresa 2 filial 3 unidade 4 diferenciadornumero 0 serie 1 numero 123 ", trailing space
        /// included.
        /// </summary>
        public new string keyToString()
        {
            // AppendFormat writes a null argument as an empty string. A null part therefore shows
            // as a doubled space, e.g. "serie  numero 5 ", instead of throwing.
            var ret = new System.Text.StringBuilder();
            ret.AppendFormat("grupo {0} ", this.Grupo);
            ret.AppendFormat("empresa {0} ", this.Empresa);
            ret.AppendFormat("filial {0} ", this.Filial);
            ret.AppendFormat("unidade {0} ", this.Unidade);
            // The three sequence parts are read without this., yet they are the same inherited
            // members. The label word diferenciadornumero differs from the property name, so
            // searching the output for the property name will not match.
            ret.AppendFormat("diferenciadornumero {0} ", DiferenciadorNumeroSequencia);
            ret.AppendFormat("serie {0} ", Serie);
            ret.AppendFormat("numero {0} ", NumeroSequencia);
            return ret.ToString();
        }

        /// <summary>
        /// Returns a new seven-element array on each call, in the same order as keyToString: index
        /// 0 is Grupo and index 6 is NumeroSequencia. With the values above, it yields {1, 2, 3, 4,
        /// 0, 1, 123}. Reordering here changes what each index means, and keyToString would then
        /// list the parts in a different order.
        /// </summary>
        public new object[] key() 
        {
            // The array is typed object[], so value-type parts are boxed when stored. Two arrays
            // are never == to each other even with equal contents, so comparing keys means
            // comparing each slot with Equals.
            object[] obj = new object[7];
            obj.SetValue(this.Grupo, 0);
            obj.SetValue(this.Empresa, 1);
            obj.SetValue(this.Filial, 2);
            obj.SetValue(this.Unidade, 3);
            obj.SetValue(DiferenciadorNumeroSequencia, 4);
            obj.SetValue(Serie, 5);
            obj.SetValue(NumeroSequencia, 6);
            return obj;
        }
    }
}
