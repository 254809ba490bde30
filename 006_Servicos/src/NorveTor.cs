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

        /// <summary>Envia ao NorveTor (AboutValsalio.urlNorveTor) a versão instalada e o estado dos serviços, lidos do banco da conexão Context.</summary>
        public override void Executar()
        {
            new BLL.Cliente().integraCliente("Context");
        }
    }
}
