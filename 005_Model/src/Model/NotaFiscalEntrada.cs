/*
 * Carries one incoming invoice record as a flat set of properties, with no behaviour beyond the
 * two IModel members. key returns grupo, empresa, cnpjCpfCodigo_id, dtEmissao, serie_id and numero
 * in that fixed order, while keyToString builds a readable label from a partly different set of
 * fields. Most properties are nullable, so an unset value reads null rather than zero. The only
 * non-nullable value-type properties are five of the key fields, which start at 0 or
 * DateTime.MinValue.
 */
namespace Model
{
    using Model.Base;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Holds only scalar properties (int, decimal, DateTime, TimeSpan, string). Unlike MoedaCambio
    /// it has no navigation property, so related records are referred to by id values alone.
    /// </summary>
    public class NotaFiscalEntrada : IModel
    {
        /// <summary>
        /// Sets nothing, so strings and nullable properties start as null, grupo, empresa, serie_id
        /// and numero start at 0, and dtEmissao starts at DateTime.MinValue.
        /// </summary>
        public NotaFiscalEntrada()
        {
        }
    
        /// <summary>
        /// The six properties from here down to numero are the ones key() copies. Adding or
        /// removing a key part means changing the array size and the SetValue calls in key() as
        /// well.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// This is a string rather than a number, so a key built before it is assigned holds null
        /// at index 2.
        /// </summary>
        public string cnpjCpfCodigo_id { get; set; }
        /// <summary>
        /// This holds a DateTime. The emission time also has its own TimeSpan property, hrEmissao,
        /// and nothing in this class keeps the two in step.
        /// </summary>
        public System.DateTime dtEmissao { get; set; }
        public int serie_id { get; set; }
        public int numero { get; set; }
        public Nullable<int> tipoNotaFiscal { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<System.DateTime> dtEntrada { get; set; }
        /// <summary>
        /// filial and unidade_id are nullable and not part of key(), yet keyToString prints them. A
        /// null argument formats as empty text, giving for example "Filial , ".
        /// </summary>
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade_id { get; set; }
        public Nullable<int> tipoOperacao_id { get; set; }
        public Nullable<int> codigoUsuario { get; set; }
        public Nullable<int> semaforo { get; set; }
        public string modelo { get; set; }
        public Nullable<int> condicaoPagamento { get; set; }
        public Nullable<int> impostosAjustados { get; set; }
        public Nullable<int> naturezaOperacao_id { get; set; }
        /// <summary>
        /// The base and amount properties are plain stored values. The class computes none of them,
        /// so valorTotalNotaFiscal, for example, is whatever the caller assigns and not a sum of
        /// the other amounts.
        /// </summary>
        public Nullable<decimal> valorBaseIcms { get; set; }
        public Nullable<decimal> valorIcms { get; set; }
        public Nullable<decimal> valorIcmsIsento { get; set; }
        public Nullable<decimal> valorIcmsOutros { get; set; }
        public Nullable<decimal> valorBaseSubstituicaoTributaria { get; set; }
        public Nullable<decimal> valorSubstituicaoTributaria { get; set; }
        public Nullable<decimal> valorBaseReduzidaIcms { get; set; }
        public Nullable<decimal> valorBaseIpi { get; set; }
        public Nullable<decimal> valorIpi { get; set; }
        public Nullable<decimal> valorIpiIsento { get; set; }
        public Nullable<decimal> valorIpiOutros { get; set; }
        public Nullable<decimal> valorBaseReduzidaIpi { get; set; }
        public Nullable<decimal> valorProdutos { get; set; }
        public Nullable<decimal> valorFrete { get; set; }
        public Nullable<decimal> valorSeguro { get; set; }
        public Nullable<decimal> valorTotalNotaFiscal { get; set; }
        public Nullable<decimal> valorApagar { get; set; }
        public Nullable<decimal> valorBaseIrrf { get; set; }
        public Nullable<decimal> valorIrrf { get; set; }
        public Nullable<decimal> valorBaseInss { get; set; }
        public Nullable<decimal> valorInss { get; set; }
        public Nullable<decimal> valorBaseIss { get; set; }
        public Nullable<decimal> valorIss { get; set; }
        public Nullable<decimal> valorDesconto { get; set; }
        /// <summary>
        /// These four properties have the same shape as cnpjCpfCodigo_id, dtEmissao, serie_id and
        /// numero, but they are nullable and key() does not read them.
        /// </summary>
        public string cnpjCpfCodigoCtrc_id { get; set; }
        public Nullable<System.DateTime> dtEmissaoCtrc { get; set; }
        public Nullable<int> serieCtrc { get; set; }
        public Nullable<int> numeroCtrc { get; set; }
        /// <summary>
        /// The parcel settings are plain nullable ints. No range and no consistency between
        /// numeroParcelas, diasentreParcelas, diascarencia and valorEntrada is checked here.
        /// </summary>
        public Nullable<int> alterarParcelasManualmente { get; set; }
        public Nullable<decimal> valorEntrada { get; set; }
        public Nullable<int> diascarencia { get; set; }
        public Nullable<int> numeroParcelas { get; set; }
        public Nullable<int> diasentreParcelas { get; set; }
        public Nullable<int> tipoDocumento_id { get; set; }
        public Nullable<decimal> valorBasePis { get; set; }
        /// <summary>
        /// Rates and amounts are separate values: valorPis is not derived from valorBasePis and
        /// percAliquotaPis anywhere in this class, and the same holds for Cofins and Csll.
        /// </summary>
        public Nullable<decimal> percAliquotaPis { get; set; }
        public Nullable<decimal> valorPis { get; set; }
        public Nullable<decimal> valorBaseCofins { get; set; }
        public Nullable<decimal> percAliquotaCofins { get; set; }
        public Nullable<decimal> valorCofins { get; set; }
        public Nullable<decimal> valorBaseCsll { get; set; }
        public Nullable<decimal> percAliquotaCsll { get; set; }
        public Nullable<decimal> valorCsll { get; set; }
        public Nullable<int> conferida { get; set; }
        public Nullable<decimal> valorBasePisCofinsCsll { get; set; }
        public Nullable<decimal> percAliquotaPisCofinsCsll { get; set; }
        public Nullable<decimal> valorPisCofinsCsll { get; set; }
        public Nullable<decimal> pesoTotal { get; set; }
        public Nullable<decimal> pesoCubadoTotal { get; set; }
        public Nullable<int> quantidadeTotalVolumes { get; set; }
        public Nullable<int> centroCustoFrete { get; set; }
        public Nullable<int> centroCustoSeguro { get; set; }
        public Nullable<decimal> valorServicos { get; set; }
        public string cnpjCpfCodigoClienteWms_id { get; set; }
        public Nullable<int> fretePorConta { get; set; }
        public Nullable<decimal> pesoBruto { get; set; }
        public Nullable<decimal> pesoLiquido { get; set; }
        public string especieMercadoria { get; set; }
        public string marcaMercadoria { get; set; }
        public string numeroMercadoria { get; set; }
        /// <summary>
        /// Each ...Digitado property mirrors an amount above, such as valorIcmsDigitado beside
        /// valorIcms. Both versions are stored independently and nothing here compares them.
        /// </summary>
        public Nullable<decimal> valorBaseIcmsDigitado { get; set; }
        public Nullable<decimal> valorIcmsDigitado { get; set; }
        public Nullable<decimal> valorIpiDigitado { get; set; }
        public Nullable<decimal> valorServicosDigitado { get; set; }
        public Nullable<decimal> valorBaseSubstituicaoTributariaDigitado { get; set; }
        public Nullable<decimal> valorSubstituicaoTributariaDigitado { get; set; }
        public Nullable<decimal> valorIrrfDigitado { get; set; }
        public Nullable<decimal> valorInssDigitado { get; set; }
        public Nullable<decimal> valorIssDigitado { get; set; }
        public Nullable<decimal> valorPisDigitado { get; set; }
        public Nullable<decimal> valorCofinsDigitado { get; set; }
        public Nullable<decimal> valorCsllDigitado { get; set; }
        public Nullable<decimal> valorPisCofinsCsllDigitado { get; set; }
        /// <summary>
        /// The ...Retido amounts form a third parallel family. Like the others they default to
        /// null, so code that sums them has to treat null apart from zero.
        /// </summary>
        public Nullable<decimal> valorIssRetido { get; set; }
        public Nullable<decimal> valorIrrfRetido { get; set; }
        public Nullable<decimal> valorInssRetido { get; set; }
        public Nullable<decimal> valorPisRetido { get; set; }
        public Nullable<decimal> valorCofinsRetido { get; set; }
        public Nullable<decimal> valorCsllRetido { get; set; }
        public Nullable<decimal> valorPisCofinsCsllRetido { get; set; }
        /// <summary>
        /// These listar, reduzido, historico and centroCusto values are nullable ints with no range
        /// enforced by this class.
        /// </summary>
        public Nullable<int> listarLivroFiscalIcms { get; set; }
        public Nullable<int> listarLivroFiscalIpi { get; set; }
        public Nullable<int> listarLivroFiscalIss { get; set; }
        public Nullable<int> reduzidoFrete { get; set; }
        public Nullable<int> historicoFrete { get; set; }
        public Nullable<int> reduzidoSeguro { get; set; }
        public Nullable<int> historicoSeguro { get; set; }
        public Nullable<int> reduzidoOutrasDespesasAcessorias { get; set; }
        public Nullable<int> historicoOutrasDespesasAcessorias { get; set; }
        public Nullable<int> centroCustoOutrasDespesasAcessorias { get; set; }
        public Nullable<int> reduzidoSubstituicaoTributaria { get; set; }
        public Nullable<int> historicoSubstituicaoTributaria { get; set; }
        public Nullable<int> centroCustoSubstituicaoTributaria { get; set; }
        public Nullable<int> usuarioMark { get; set; }
        public string identificacaoIntercambio { get; set; }
        public Nullable<decimal> percAliquotaIcmsFrete { get; set; }
        public Nullable<decimal> valorOutrasDespesasAcessorias { get; set; }
        public Nullable<decimal> valorBaseIcmsRetido { get; set; }
        public Nullable<decimal> valorIcmsRetido { get; set; }
        public Nullable<int> alterarContabilizacaoManualmente { get; set; }
        public Nullable<int> alterarLivroFiscalManualmente { get; set; }
        public Nullable<int> formularioProprio { get; set; }
        public Nullable<int> semaforoEstoque { get; set; }
        public Nullable<int> reduzidoDesconto { get; set; }
        public Nullable<int> historicoDesconto { get; set; }
        /// <summary>
        /// The ...Apurado values sit beside valorProdutos and valorServicos. divergenciaValor and
        /// the ...ConferenciaValor fields are stored alongside them, but this class makes no
        /// comparison between them.
        /// </summary>
        public Nullable<decimal> valorProdutosApurado { get; set; }
        public Nullable<decimal> valorServicosApurado { get; set; }
        public Nullable<int> divergenciaValor { get; set; }
        public Nullable<int> usuarioConferenciaValor { get; set; }
        public Nullable<System.DateTime> dtConferenciaValor { get; set; }
        public string observacaoConferenciaValor { get; set; }
        public Nullable<int> armazemGeral { get; set; }
        public Nullable<int> simBolica { get; set; }
        /// <summary>
        /// Vehicle, cavalo and driver references are strings, while the locado placement fields
        /// below are nullable ints.
        /// </summary>
        public string veiculo_id { get; set; }
        public string cnpjCpfCodigoVeiculo_id { get; set; }
        public string cAvalo_id { get; set; }
        public Nullable<int> empresalocado { get; set; }
        public Nullable<int> filialLocado { get; set; }
        public Nullable<int> unidadeLocado { get; set; }
        public string motorista_id { get; set; }
        /// <summary>
        /// marcador, marcadorAnterior and diferencaMarcador are three independent values.
        /// diferencaMarcador is not computed here, so readings of 1200 and 1000 give 200 only if
        /// the caller stores 200.
        /// </summary>
        public Nullable<int> marcador { get; set; }
        public Nullable<int> marcadorAnterior { get; set; }
        public Nullable<int> diferencaMarcador { get; set; }
        public Nullable<decimal> quantidadeTotalCombustivel { get; set; }
        public Nullable<decimal> mediaConsumoFabrica { get; set; }
        public Nullable<decimal> mediaConsumo { get; set; }
        /// <summary>
        /// The six ...AcertoViagem ints together refer to another record by value alone, and any of
        /// them can be null independently of the others.
        /// </summary>
        public Nullable<int> tipoDocumentoAcertoViagem { get; set; }
        public Nullable<int> empresaAcertoViagem { get; set; }
        public Nullable<int> filialAcertoViagem { get; set; }
        public Nullable<int> unidadeAcertoViagem { get; set; }
        public Nullable<int> diferenciadorNumeroAcertoViagem { get; set; }
        public Nullable<int> numeroAcertoViagem { get; set; }
        public Nullable<int> formaPagamento { get; set; }
        public Nullable<int> transferenciaEstoqueWms { get; set; }
        public Nullable<int> tipoDesconto { get; set; }
        public string veiculoWms { get; set; }
        public string carreta1Wms { get; set; }
        public string carreta2Wms { get; set; }
        public string carreta3Wms { get; set; }
        public Nullable<int> filialproprietaria { get; set; }
        public Nullable<int> contabilizar { get; set; }
        public Nullable<int> usuarioEmissor { get; set; }
        public string numeroFatura { get; set; }
        /// <summary>
        /// The ...Refrigeracao fields repeat the consumption and marcador set above under their own
        /// names. Each is assigned on its own, with no derivation between them.
        /// </summary>
        public Nullable<decimal> quantidadeCombustivelcoNsumIdoRefrigeracao { get; set; }
        public Nullable<decimal> mediaConsumoFabricaRefrigeracao { get; set; }
        public Nullable<decimal> mediaConsumoRefrigeracao { get; set; }
        public Nullable<int> marcadorRefrigeracao { get; set; }
        public Nullable<int> marcadorAnteriorRefrigeracao { get; set; }
        public Nullable<int> diferencaMarcadorRefrigeracao { get; set; }
        public Nullable<int> centroCustoDesconto { get; set; }
        public string atividadeVeiculo { get; set; }
        public Nullable<int> tipoEmissao { get; set; }
        public Nullable<decimal> valorBaseSubstituicaoTributariaIcms { get; set; }
        public Nullable<decimal> valorSubstituicaoTributariaIcmsDigitado { get; set; }
        public Nullable<decimal> valorSubstituicaoTributariaIcms { get; set; }
        public Nullable<decimal> valorBaseIcmsDiferencaAliquotaEstado { get; set; }
        public Nullable<decimal> valorIcmsDiferencaAliquotaEstadoDigitado { get; set; }
        public Nullable<decimal> valorIcmsDiferencaAliquotaEstado { get; set; }
        public Nullable<decimal> valorIcmsDiferencaAliquotaEstadoRetido { get; set; }
        public Nullable<decimal> valorSubstituicaoTributariaIcmsRetido { get; set; }
        /// <summary>
        /// This is a TimeSpan, not a DateTime, and callers pair it with dtEmissao themselves.
        /// </summary>
        public Nullable<System.TimeSpan> hrEmissao { get; set; }
        public Nullable<System.DateTime> dtDevolucao { get; set; }
        public string cnpjCpfCodigoClienteWmsProprietario_id { get; set; }
        /// <summary>
        /// Like the AcertoViagem set, the five ...OrdemAbastecimento fields refer to another record
        /// through separate nullable values.
        /// </summary>
        public Nullable<int> empresaOrdemAbastecimento { get; set; }
        public Nullable<int> filialOrdemAbastecimento { get; set; }
        public Nullable<int> unidadeOrdemAbastecimento { get; set; }
        public Nullable<int> diferenciadorNumeroOrdemAbastecimento { get; set; }
        public Nullable<int> numeroOrdemAbastecimento_id { get; set; }
        /// <summary>
        /// This is stored as free text; its length and content are not checked here.
        /// </summary>
        public string chaveAcessoNfe { get; set; }
        public Nullable<int> tipoCte { get; set; }
        public Nullable<int> vincularNfEntradaArmazemGeral { get; set; }
        public Nullable<decimal> valorAdiantamentoFornecedor { get; set; }
        public Nullable<decimal> valorTotalRetencaoPagamentoPisCofinsCsll { get; set; }
        public Nullable<decimal> valorRetencaoPagamentoPisCofinsCsll { get; set; }
        public Nullable<int> tipoTitulo_id { get; set; }
        public Nullable<int> usuarioMarkTransferencia { get; set; }
        public Nullable<int> tipoMovimento_id { get; set; }
        public Nullable<int> tipoInclusao { get; set; }
        /// <summary>
        /// This is a separate property from formaPagamento, and neither is derived from the other.
        /// </summary>
        public Nullable<int> formaPagamento1 { get; set; }
        public string veiculo1Ctrc { get; set; }
        public string ufVeiculo1Ctrc { get; set; }
        public string veiculo2Ctrc { get; set; }
        public string ufVeiculo2Ctrc { get; set; }
        public string veiculo3Ctrc { get; set; }
        public string ufVeiculo3Ctrc { get; set; }
        public Nullable<int> livroFiscalFrete { get; set; }
        public string pedidoCompra { get; set; }
        /// <summary>
        /// This is a TimeSpan kept apart from dtEntrada, the same split as hrEmissao and dtEmissao.
        /// </summary>
        public Nullable<System.TimeSpan> hrEntrada { get; set; }
        public Nullable<decimal> valorDescontoProdutoServicoApurado { get; set; }
        public Nullable<decimal> valorDescontoTotalNfApurado { get; set; }
        public Nullable<int> ignorarDanfeLeituraXml { get; set; }
        public Nullable<int> ignorarLeituraXml { get; set; }
        public Nullable<int> geraCreditoPiscofis { get; set; }
        public Nullable<int> utilizarFluxoCaixa { get; set; }
        public Nullable<int> devolucao { get; set; }
        public Nullable<decimal> valorDescontoApurado { get; set; }
        public Nullable<int> possuiManifestacaoDestinatario { get; set; }
        public string numeroNota { get; set; }
        public string codigoSituacaoDocumento { get; set; }
        public Nullable<int> utilizadoXml { get; set; }
        public Nullable<int> livroFiscalSeguro { get; set; }
        public Nullable<int> livroFiscalDespesaAcessoria { get; set; }
        public Nullable<decimal> valorFreteespeCificoCusto { get; set; }
        public Nullable<decimal> valorSeguroespeCificoCusto { get; set; }
        public Nullable<decimal> valorOutrasDespesasAcessoriasespeCificoCusto { get; set; }
        public Nullable<int> usuarioLiberacaoValorMaior { get; set; }
        public Nullable<System.DateTime> dtLiberacaoValorMaior { get; set; }
        public Nullable<int> contabilizacaobacKground { get; set; }
        public Nullable<int> filialDestino { get; set; }
        public Nullable<int> unidadeDestino { get; set; }
        public Nullable<int> pagadorFrete { get; set; }
    
    
        /// <summary>
        /// Builds the label in a fixed order, with ", " between parts and none after the last. For
        /// grupo 1, empresa 2, filial 3, unidade_id 4, serie_id 5 and numero 10 it returns "Grupo
        /// 1, Empresa 2, Filial 3, Unidade 4, Serie 5, Numero 10". It prints filial and unidade_id,
        /// which key() leaves out, and omits cnpjCpfCodigo_id and dtEmissao, so the label is not a
        /// text form of key().
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
    
            sb.AppendFormat("Grupo {0}, ", this.grupo); 
            sb.AppendFormat("Empresa {0}, ", this.empresa); 
            sb.AppendFormat("Filial {0}, ", this.filial); 
            sb.AppendFormat("Unidade {0}, ", this.unidade_id); 
            sb.AppendFormat("Serie {0}, ", this.serie_id); 
            sb.AppendFormat("Numero {0}", this.numero); 
    
            return sb.ToString();
        }
    
        /// <summary>
        /// Returns a fresh object array on each call. Value-type properties are boxed, so changing
        /// an element does not change the record. Code that reads by position relies on this order:
        /// 0 grupo, 1 empresa, 2 cnpjCpfCodigo_id, 3 dtEmissao, 4 serie_id, 5 numero.
        /// </summary>
        public object[] key()
        {
            // The size 6 has to match the highest SetValue index plus one; an index of 6 or more
            // would throw.
            object[] KeyValue = new object[6];
            
            KeyValue.SetValue(this.grupo, 0);
            KeyValue.SetValue(this.empresa, 1);
            KeyValue.SetValue(this.cnpjCpfCodigo_id, 2);
            KeyValue.SetValue(this.dtEmissao, 3);
            KeyValue.SetValue(this.serie_id, 4);
            KeyValue.SetValue(this.numero, 5);
    
            return KeyValue;            
        }
    }
}
