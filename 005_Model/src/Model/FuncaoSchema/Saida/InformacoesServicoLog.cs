/*
 * Holds one log entry: its time and service code, its type, routine, message and context, and the
 * document it concerns. The document is given by the key fields from grupo to serie, plus
 * numeroSequencia, the emitter, the emission date and the access key.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class InformacoesServicoLog
    {
        public long id { get; set; }

        public int codigoServico { get; set; }

        public DateTime dataHora { get; set; }

        public int tipoLog { get; set; }

        public string rotina { get; set; }

        public string mensagEm { get; set; }

        public string conTexto { get; set; }

        public int tipoDocumento { get; set; }

        public int grupo { get; set; }

        public int emPresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int diferenciadorNumero { get; set; }

        public int serie { get; set; }

        public long numeroSequencia { get; set; }

        public string cnpjCpfCodigoEmissor { get; set; }

        /// <summary>
        /// This date is non-nullable, so an entry with no document date carries DateTime.MinValue.
        /// </summary>
        public DateTime dtEmissao { get; set; }

        public int usuarioSistema { get; set; }

        public string computador { get; set; }

        public string chaveAcesso { get; set; }

        public long seq_GerarDocumentoAutomatico { get; set; }
    }
}
