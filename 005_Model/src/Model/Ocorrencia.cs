/*
 * Describes one occurrence type scoped by grupo and empresa_id and numbered by codigo. It holds a
 * description, an operation code and a long list of int switches whose names refer to delivery,
 * billing, mobile images, tracking, alerts and freight balance payment. It has no id; the
 * three-part key (grupo, empresa_id, codigo) identifies a record. keyToString and key emit that
 * key in that order.
 */
using System;

namespace Model
{
    public class Ocorrencia : Model.Base.IModel
    {
        public Ocorrencia() {
        }
        public int grupo { get; set; }
        public int empresa_id { get; set; }
        public int codigo { get; set; }
        /// <summary>
        /// ativoInativo and dtinc are nullable on this type, so an unset record reads null rather
        /// than 0 or DateTime.MinValue.
        /// </summary>
        public int? ativoInativo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string descricao { get; set; }
        public int operacao { get; set; }
        public int dispoNivelNovoManifesto { get; set; }
        public int gerarBoAutomatico { get; set; }
        public int bloquearFaturamento { get; set; }
        public int colocarDtEntrega { get; set; }
        public int colocarDTAgendamento { get; set; }
        public int autorizacaoUsuario { get; set; }
        public int mostrarOcorrenciaComprovanteEntrega { get; set; }
        public int bloquearComprovanteEntregaBoAberto { get; set; }
        public DateTime? dtinativo { get; set; }
        public int informarPosicionamentoVeiculo { get; set; }
        public int inutilizarnumeRacao { get; set; }
        public int naoEntrega { get; set; }
        public int desConsiderarPrazoEntrega { get; set; }
        /// <summary>
        /// Switches declared int? can hold null as a state apart from any number, while the plain
        /// int ones read 0 when unset. Code testing them must treat the two kinds differently.
        /// </summary>
        public int? permitirInclusaoOcorrenciaApos { get; set; }
        public int exibirCliente { get; set; }
        public int permitirDataOcorrencia { get; set; }
        public int? conferenciaCrossdocking { get; set; }
        public int? atualizar { get; set; }
        public int gerarBoAutomaticoPossuiigualAberto { get; set; }
        public int? bloquearEmissaoCteComplementarFrete { get; set; }
        public int? ocorrenciaPadraoEntregaMobile { get; set; }
        public int? realizaReentrega { get; set; }
        public int pelvivioMobileenViaImagem { get; set; }
        public int pelvivioMobileObrigatorioImagem { get; set; }
        public int? pelvivioMobileMaximoImagem { get; set; }
        public string pelvivioMobileDescricaoOcorrenciaEventoJornada { get; set; }
        public int? pelvivioMobileAdicionarOcorrenciaEventosJornada { get; set; }
        public int? realizarColeta { get; set; }
        public int tracking { get; set; }
        public int? nroNavio_id { get; set; }
        public int? ocorrenciaProximoStatus_id { get; set; }
        public int informarIdentificacaoNavio { get; set; }
        public int exibirClienteWeb { get; set; }
        public int chegadanoCliente { get; set; }
        public int saidadoCliente { get; set; }
        public int geraralerta { get; set; }
        public int? obrigatorioInformarsetorResponsavel { get; set; }
        public int liberarPagamentoSaldoFrete { get; set; }
        public int bloquearPagamentoSaldoFrete { get; set; }
        public int? enviarEmail { get; set; }
        /// <summary>
        /// The label reads empresa although the property is empresa_id. For grupo 1, empresa_id 2
        /// and codigo 3, the result is "grupo 1 empresa 2 codigo 3 ", with a trailing space.
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa_id);
            sb.AppendFormat("codigo {0} ", codigo);
            return sb.ToString();
        }

        /// <summary>
        /// Index 0 is grupo, 1 is empresa_id and 2 is codigo, each boxed as int. Callers matching
        /// on position rely on this order.
        /// </summary>
        public object[] key()
        {
            object[] oReturn = new object[3];
            oReturn.SetValue(grupo, 0);
            oReturn.SetValue(empresa_id, 1);
            oReturn.SetValue(codigo, 2);
            return oReturn;
        }
    }
}
