using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Sincronização das praças de pedágio</summary>
    public class PracaPedagio : Processo
    {
        public override int codigo { get { return 48; } }

        public override string nome { get { return "PracaPedagio"; } }

        public override string descricao { get { return "Sincronização das praças de pedágio"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {

                };
            }
        }

        public override void Executar()
        {
            throw new System.NotImplementedException();
        }
    }
}
