/*
 * Holds one fiscal document's identifying fields, dates, status codes and a long flat run of tax
 * amounts as plain auto-properties with no logic, so whatever fills it decides every value.
 * Identity rests on the int fields grupo, empresa, filial, unidade, diferenciadornumero, serie and
 * numero together with the string cnpjcpfcodigo. The tax fields repeat a naming pattern of
 * perc..., valorbase..., percaliquota... and valor... for each tax. Every decimal and int defaults
 * to 0 and dtemissao to DateTime.MinValue, so an unset amount cannot be told from a real zero;
 * dtcancelamento is the only nullable field.
 */
using System;

namespace Model.FuncaoSchema.Ixlanor
{
    public class ApiDocumento
    {
        /// <summary>
        /// These key fields are plain ints that read 0 when unset. ApiDocumentoCustos repeats the
        /// same seven fields from grupo to numero.
        /// </summary>
        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        /// <summary>
        /// Stored as a string rather than a number, so leading zeros and any non-digit characters
        /// are kept; nothing here checks its length or format.
        /// </summary>
        public string cnpjcpfcodigo { get; set; }

        public int diferenciadornumero { get; set; }

        public int serie { get; set; }

        public int numero { get; set; }

        /// <summary>
        /// tipodocumento and situacaodocumento are bare ints with no enum, so the meaning of each
        /// code lives with whatever produces it, and an unset value reads as 0.
        /// </summary>
        public int tipodocumento { get; set; }

        public string chaveacesso { get; set; }

        /// <summary>
        /// Non-nullable, so a missing emission date shows up as DateTime.MinValue rather than null;
        /// test for that value if absence matters.
        /// </summary>
        public DateTime dtemissao { get; set; }

        public int situacaodocumento { get; set; }

        /// <summary>
        /// Null means no cancellation date was supplied, which keeps this field distinct from
        /// dtemissao and its MinValue default.
        /// </summary>
        public DateTime? dtcancelamento { get; set; }

        public string modelo { get; set; }

        public int naturezaoperacao { get; set; }

        /// <summary>
        /// The ICMS block starts here, with a percentage of base, a base amount, a rate and a
        /// value. The class never derives one field from another, so a base of 1000 and a rate of
        /// 12 leave valoricms at 0, not 120, unless the source already filled it.
        /// </summary>
        public decimal percbasecalculoicms { get; set; }

        public decimal valorbasecalculoicms { get; set; }

        public decimal valorbasereduzidaicms { get; set; }

        public decimal percaliquotaicms { get; set; }

        public decimal valoricms { get; set; }

        public decimal valoricmsoutros { get; set; }

        public decimal valoricmsisento { get; set; }

        public decimal percbasecalculoicmssubstituicaotributaria { get; set; }

        public decimal valorbasecalculoicmssubstituicaotributaria { get; set; }

        public decimal percaliquotaicmssubstituicaotributaria { get; set; }

        public decimal valoricmssubstituicaotributaria { get; set; }

        public decimal valoricmssubstituicaotributariaobservacaoicms { get; set; }

        public decimal valorbaseicmsretido { get; set; }

        public decimal valoricmsretido { get; set; }

        /// <summary>
        /// The situation codes for ICMS, PIS and COFINS are strings, so codes keep leading zeros;
        /// the amounts beside them are never checked against the code.
        /// </summary>
        public string situacaotributariaicms { get; set; }

        public decimal valorbaseicmsdiferencaaliquotaestado { get; set; }

        public decimal valoricmsdiferencaaliquotaestado { get; set; }

        public decimal percbasecalculoicmssubstituicaotributariarepetidasprestacoes { get; set; }

        public decimal valorbasecalculoicmssubstituicaotributariarepetidasprestacoes { get; set; }

        public decimal percaliquotaicmssubstituicaotributariarepetidasprestacoes { get; set; }

        public decimal valoricmssubstituicaotributariarepetidasprestacoes { get; set; }

        public decimal valorbasecalculoicmscreditopresumido { get; set; }

        public decimal percaliquotaicmscreditopresumido { get; set; }

        public decimal valoricmscreditopresumido { get; set; }

        public decimal valorbasecalculoaproveitamentocreditoicms { get; set; }

        public decimal percaliquotaaproveitamentocreditoicms { get; set; }

        public decimal valoraproveitamentocreditoicms { get; set; }

        public decimal valordesoneracaoicms { get; set; }

        public decimal valoricmsclienteregimedistintoobservacaoicms { get; set; }

        public decimal percreducaobasecalculoicmsoutrauf { get; set; }

        public decimal valorbasecalculoicmsoutrauf { get; set; }

        public decimal percaliquotaicmsoutrauf { get; set; }

        public decimal valoricmsoutrauf { get; set; }

        /// <summary>
        /// The ufterminoprestacao, ufinicioprestacao and partilha fields are independent decimals;
        /// nothing in the class ties valoricmsufterminoprestacao plus valoricmsufinicioprestacao to
        /// valoricmspartilha.
        /// </summary>
        public decimal valorbasecalculoicmsufterminoprestacao { get; set; }

        public decimal percaliquotaicmsinternaufterminoprestacao { get; set; }

        public decimal valoricmsufinternaterminoprestacao { get; set; }

        public decimal valoricmspartilha { get; set; }

        public decimal percpartilhaicmsufterminoprestacao { get; set; }

        public decimal valoricmsufterminoprestacao { get; set; }

        public decimal valoricmsufinicioprestacao { get; set; }

        public decimal percaliquotaicmsfundocombatepobrezaufterminoprestacao { get; set; }

        public decimal valoricmsfundocombatepobrezaufterminoprestacao { get; set; }

        /// <summary>
        /// ISS, INSS and IRRF, and later PIS, COFINS and CSLL, each come in a plain and a retido
        /// variant with their own base, rate and value. A caller must pick the variant it needs,
        /// because no combined total is kept.
        /// </summary>
        public decimal valorbasecalculoiss { get; set; }

        public decimal percaliquotaiss { get; set; }

        public decimal valoriss { get; set; }

        public decimal valorbaseissretido { get; set; }

        public decimal percaliquotaissretido { get; set; }

        public decimal valorissretido { get; set; }

        public decimal valorbaseissdevidomunicipioincidenciaimposto { get; set; }

        public decimal percaliquotaissdevidomunicipioincidenciaimposto { get; set; }

        public decimal valorissdevidomunicipioincidenciaimposto { get; set; }

        public decimal percbaseinss { get; set; }

        public decimal valorbaseinss { get; set; }

        public decimal percaliquotainss { get; set; }

        public decimal valorinss { get; set; }

        public decimal valorbaseinssretido { get; set; }

        public decimal percaliquotainssretido { get; set; }

        public decimal valorinssretido { get; set; }

        public decimal valorbaseirrf { get; set; }

        public decimal percaliquotairrf { get; set; }

        public decimal valorirrf { get; set; }

        public decimal valorbaseirrfretido { get; set; }

        public decimal percaliquotairrfretido { get; set; }

        public decimal valorirrfretido { get; set; }

        public decimal valorbaseimpostoexterior { get; set; }

        public decimal valorimpostoexterior { get; set; }

        public decimal valoriof { get; set; }

        /// <summary>
        /// The approximate total and its municipal, estadual and federal parts are stored side by
        /// side, and the class keeps no rule that the parts add up to valoraproximadotributos.
        /// </summary>
        public decimal valorbasecalculoaproximadotributos { get; set; }

        public decimal percaliquotavaloraproximadotributos { get; set; }

        public decimal valoraproximadotributos { get; set; }

        public decimal percaliquotavaloraproximadotributosmunicipal { get; set; }

        public decimal valoraproximadotributosmunicipal { get; set; }

        public decimal percaliquotavaloraproximadotributosestadual { get; set; }

        public decimal valoraproximadotributosestadual { get; set; }

        public decimal percaliquotavaloraproximadotributosfederal { get; set; }

        public decimal valoraproximadotributosfederal { get; set; }

        public decimal valorbasepis { get; set; }

        public decimal percaliquotapis { get; set; }

        public decimal valorpis { get; set; }

        public string situacaotributariapis { get; set; }

        public decimal valorbasecalculopisretido { get; set; }

        public decimal percaliquotapisretido { get; set; }

        public decimal valorpisretido { get; set; }

        public decimal valorbasecofins { get; set; }

        public decimal percaliquotacofins { get; set; }

        public decimal valorcofins { get; set; }

        public string situacaotributariacofins { get; set; }

        public decimal valorbasecalculocofinsretido { get; set; }

        public decimal percaliquotacofinsretido { get; set; }

        public decimal valorcofinsretido { get; set; }

        public decimal valorbasecsll { get; set; }

        public decimal percaliquotacsll { get; set; }

        public decimal valorcsll { get; set; }

        public decimal valorbasecalculocsllretido { get; set; }

        public decimal percaliquotacsllretido { get; set; }

        public decimal valorcsllretido { get; set; }

        /// <summary>
        /// The combined piscofinscsll fields are held apart from the separate PIS, COFINS and CSLL
        /// fields, and no code here keeps them in step.
        /// </summary>
        public decimal valorbasepiscofinscsll { get; set; }

        public decimal percaliquotapiscofinscsll { get; set; }

        public decimal valorpiscofinscsll { get; set; }

        public decimal valorbasepiscofinscsllretido { get; set; }

        public decimal percaliquotapiscofinscsllretido { get; set; }

        public decimal valorpiscofinscsllretido { get; set; }

        public decimal valorbasecontribuicaoprevidenciaria { get; set; }

        public decimal percaliquotacontribuicaoprevidenciaria { get; set; }

        public decimal valorcontribuicaoprevidenciaria { get; set; }

        public decimal valorbasecalculoirretido { get; set; }

        public decimal percaliquotairretido { get; set; }

        public decimal valorirretido { get; set; }

        /// <summary>
        /// The IPI block has no rate property; it holds only the base, the reduced base, the value
        /// and its isento, outros and devolvido splits.
        /// </summary>
        public decimal valorbaseipi { get; set; }

        public decimal valorbasereduzidaipi { get; set; }

        public decimal valoripi { get; set; }

        public decimal valoripiisento { get; set; }

        public decimal valoripioutros { get; set; }

        public decimal valoripidevolvido { get; set; }
    }
}
