using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Monitoramento NorveTor: versão e serviços do cliente</summary>
    public class NorveTor : Processo
    {
        public override int codigo { get { return 49; } }

        public override string nome { get { return "NorveTor"; } }

        public override string descricao { get { return "Monitoramento NorveTor: versão e serviços do cliente"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("NomeServicoIniciais", "Início do nome dos serviços monitorados", FormatoCampo.TEXTO, ""),
                };
            }
        }

        public override void Executar()
        {
            throw new System.NotImplementedException();
        }
    }
}
