/*
 * Cancellation request body: a validateFiscalDocument carrying a requestType and a list of
 * accessKeyInfo entries, each with accessKey, zStatusCheck and the zValDatetime text that Cancela
 * uses as the cancellation date.
 */
using System.Collections.Generic;

namespace ObroMex.DocumentoEmitidoTerceiro
{
    public class DadosCancelamento
    {
        public validateFiscalDocument validateFiscalDocument { get; set; }
    }

    public class validateFiscalDocument
    {
        public string requestType { get; set; }
        public List<accessKeyInfo> accessKeyInfo { get; set; }
    }

    public class accessKeyInfo
    {
        public string accessKey { get; set; }
        public string zStatusCheck { get; set; }
        public string zValDatetime { get; set; }
    }
}
