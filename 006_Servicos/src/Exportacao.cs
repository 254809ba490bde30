using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Exportação agendada de documentos (RPT e Renleren) e regeração das exportações com erro</summary>
    public class Exportacao : Processo
    {
        public override int codigo { get { return 41; } }

        public override string nome { get { return "Exportacao"; } }

        public override string descricao { get { return "Exportação agendada de documentos (RPT e Renleren) e regeração das exportações com erro"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("URLWEBRPT", "URL do WebRPT", FormatoCampo.TEXTO, ""),
                    new Parametro("URLIXLANOR", "URL do Ixlanor (criptografia dos links enviados)", FormatoCampo.TEXTO, ""),
                };
            }
        }

        public override void Executar()
        {
            throw new System.NotImplementedException();
        }
    }
}
