/*
 * Carries one simple invoice record as flat properties plus the two IModel members. Its key is six
 * ints (grupo, empresa, filial, unidade_id, diferenciadorSequencia and sequencia), and keyToString
 * prints exactly those fields in the same order, so the label and key() agree. It can also hold
 * the key parts of a NotaFiscalEntrada as separate nullable values, with no object reference to
 * that record.
 */
namespace Model
{
    using Model.Base;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class NotaFiscalSimples : IModel
    {
        public NotaFiscalSimples()
        {
        }
    
        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// Here filial and unidade_id are plain ints and part of the key, so they print as 0 rather
        /// than blank when unset, unlike in NotaFiscalEntrada.
        /// </summary>
        public int filial { get; set; }
        public int unidade_id { get; set; }
        public int diferenciadorSequencia { get; set; }
        public int sequencia { get; set; }
        /// <summary>
        /// The dates are nullable here, so a record can have no dtEmissao, whereas in
        /// NotaFiscalEntrada dtEmissao is a key part.
        /// </summary>
        public Nullable<System.DateTime> dtEmissao { get; set; }
        public Nullable<System.DateTime> dtEntrada { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<int> codigoUsuario { get; set; }
        public Nullable<int> semaforo { get; set; }
        public Nullable<int> tipoDocumento { get; set; }
        public string fornecedor_id { get; set; }
        /// <summary>
        /// This numero is nullable and outside the key; key() uses diferenciadorSequencia and
        /// sequencia instead.
        /// </summary>
        public Nullable<int> numero { get; set; }
        public string veiculo_id { get; set; }
        public string cnpjCpfCodigoVeiculo_id { get; set; }
        public Nullable<int> empresalocado { get; set; }
        public Nullable<int> filialLocado { get; set; }
        public Nullable<int> unidadeLocado { get; set; }
        public Nullable<int> tipoFrota { get; set; }
        public string motorista_id { get; set; }
        public Nullable<decimal> quantidadeTotalCombustivel { get; set; }
        public Nullable<decimal> mediaConsumoFabrica { get; set; }
        public Nullable<decimal> mediaConsumo { get; set; }
        public Nullable<int> moedaUtilizada_id { get; set; }
        public Nullable<decimal> valorTotal { get; set; }
        public Nullable<decimal> valorDesconto { get; set; }
        public Nullable<decimal> valorApagar { get; set; }
        public Nullable<int> condicaoPagamento_id { get; set; }
        public Nullable<int> alterarParcelasManualmente { get; set; }
        public Nullable<decimal> valorEntrada { get; set; }
        public Nullable<int> diascarencia { get; set; }
        public Nullable<int> numeroParcelas { get; set; }
        public Nullable<int> diasentreParcelas { get; set; }
        public Nullable<int> tipoDocumentoAcertoViagem { get; set; }
        public Nullable<int> empresaAcertoViagem { get; set; }
        public Nullable<int> filialAcertoViagem { get; set; }
        public Nullable<int> unidadeAcertoViagem { get; set; }
        public Nullable<int> diferenciadorNumeroAcertoViagem { get; set; }
        public Nullable<int> numeroAcertoViagem { get; set; }
        public Nullable<int> alterarContabilizacaoManualmente { get; set; }
        public string cAvalo_id { get; set; }
        /// <summary>
        /// Several properties, such as formaPagamento, custoVeiculo, gerarParcela and tipoInclusao,
        /// are non-nullable ints. They read 0 when not set, while their nullable neighbours read
        /// null.
        /// </summary>
        public int formaPagamento { get; set; }
        public Nullable<int> marcador { get; set; }
        public Nullable<int> marcadorAnterior { get; set; }
        public Nullable<int> diferencaMarcador { get; set; }
        public int custoVeiculo { get; set; }
        public int seraSubStituIdANotaFiscalEntrada { get; set; }
        public Nullable<decimal> percDescontarComissaoMotorista { get; set; }
        public Nullable<decimal> valorDescontarComissaoMotorista { get; set; }
        public Nullable<decimal> valorBaseIrrf { get; set; }
        public Nullable<decimal> percAliquotaIrrf { get; set; }
        public Nullable<decimal> valorIrrf { get; set; }
        public Nullable<decimal> valorBaseInss { get; set; }
        public Nullable<decimal> percAliquotaInss { get; set; }
        public Nullable<decimal> valorInss { get; set; }
        public Nullable<int> filialproprietaria { get; set; }
        public Nullable<int> usuarioEmissor { get; set; }
        public int gerarParcela { get; set; }
        public Nullable<decimal> quantidadeCombustivelcoNsumIdoRefrigeracao { get; set; }
        public Nullable<decimal> mediaConsumoFabricaRefrigeracao { get; set; }
        public Nullable<decimal> mediaConsumoRefrigeracao { get; set; }
        public Nullable<int> marcadorRefrigeracao { get; set; }
        public Nullable<int> marcadorAnteriorRefrigeracao { get; set; }
        public Nullable<int> diferencaMarcadorRefrigeracao { get; set; }
        public int tipoInclusao { get; set; }
        public string atividadeVeiculo { get; set; }
        /// <summary>
        /// valorCambioEmissao is kept exactly as assigned; this class does not look up a
        /// MoedaCambio rate for moedaUtilizada_id.
        /// </summary>
        public Nullable<decimal> valorCambioEmissao { get; set; }
        public Nullable<int> valorCambioEmissaoInformadoManualmente { get; set; }
        public int tipoNotaFiscal { get; set; }
        public Nullable<int> usuarioMarkDescontoAfretamento { get; set; }
        public int informarEquipamentoRefrigeracaoItem { get; set; }
        /// <summary>
        /// The ...Refrigeracao2 fields repeat the ...Refrigeracao set, and each set has its own
        /// equipamentoRefrigeracao id below.
        /// </summary>
        public Nullable<decimal> quantidadeCombustivelcoNsumIdoRefrigeracao2 { get; set; }
        public Nullable<decimal> mediaConsumoFabricaRefrigeracao2 { get; set; }
        public Nullable<decimal> mediaConsumoRefrigeracao2 { get; set; }
        public Nullable<int> marcadorRefrigeracao2 { get; set; }
        public Nullable<int> marcadorAnteriorRefrigeracao2 { get; set; }
        public Nullable<int> diferencaMarcadorRefrigeracao2 { get; set; }
        public string equipamentoRefrigeracao_id { get; set; }
        public string equipamentoRefrigeracao2_id { get; set; }
        public Nullable<int> empresaOrdemAbastecimento { get; set; }
        public Nullable<int> filialOrdemAbastecimento { get; set; }
        public Nullable<int> unidadeOrdemAbastecimento { get; set; }
        public Nullable<int> diferenciadorNumeroOrdemAbastecimento { get; set; }
        public Nullable<int> numeroOrdemAbastecimento_id { get; set; }
        public Nullable<int> tipoTitulo_id { get; set; }
        public int formaPagamento1 { get; set; }
        public int pedagioimPortadoEdi { get; set; }
        /// <summary>
        /// These six nullable properties match NotaFiscalEntrada.key() position by position: grupo,
        /// empresa, cnpjCpfCodigo, dtEmissao, serie, numero. They are independent values, so a
        /// partly filled set is possible, and nothing here checks them against
        /// vincularNotaFiscalEntrada.
        /// </summary>
        public Nullable<int> grupoNotaFiscalEntrada { get; set; }
        public Nullable<int> empresaNotaFiscalEntrada { get; set; }
        public string cnpjCpfCodigoNotaFiscalEntrada { get; set; }
        public Nullable<System.DateTime> dtEmissaoNotaFiscalEntrada { get; set; }
        public Nullable<int> serieNotaFiscalEntrada { get; set; }
        public Nullable<int> numeroNotaFiscalEntrada { get; set; }
        public int tanquecheio { get; set; }
        public int encerramentoMedia { get; set; }
        public string aNomesEncerramentoMedia { get; set; }
        public int vincularNotaFiscalEntrada { get; set; }
        public Nullable<int> usuarioMarkNotaFiscalEntrada { get; set; }
        public Nullable<int> usuarioLiberacaoValorMaior { get; set; }
        public Nullable<System.DateTime> dtLiberacaoValorMaior { get; set; }
        public int contabilizacaobacKground { get; set; }
    
    
        /// <summary>
        /// For grupo 1, empresa 2, filial 3, unidade_id 4, diferenciadorSequencia 0 and sequencia
        /// 15 it returns "Grupo 1, Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 0, Sequencia
        /// 15". All six parts are ints, so none prints blank, and there is no separator after the
        /// last.
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
    
            sb.AppendFormat("Grupo {0}, ", this.grupo); 
            sb.AppendFormat("Empresa {0}, ", this.empresa); 
            sb.AppendFormat("Filial {0}, ", this.filial); 
            sb.AppendFormat("Unidade {0}, ", this.unidade_id); 
            sb.AppendFormat("DiferenciadorNumero {0}, ", this.diferenciadorSequencia); 
            sb.AppendFormat("Sequencia {0}", this.sequencia); 
    
            return sb.ToString();
        }
    
        /// <summary>
        /// Returns a new six-element array of boxed ints on each call. Indexes 0 to 5 follow the
        /// same order keyToString prints.
        /// </summary>
        public object[] key()
        {
            object[] KeyValue = new object[6];
            
            KeyValue.SetValue(this.grupo, 0);
            KeyValue.SetValue(this.empresa, 1);
            KeyValue.SetValue(this.filial, 2);
            KeyValue.SetValue(this.unidade_id, 3);
            KeyValue.SetValue(this.diferenciadorSequencia, 4);
            KeyValue.SetValue(this.sequencia, 5);
    
            return KeyValue;            
        }
    }
}
