using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Consulta das posições e macros das contas AutoTrac</summary>
    public class Rastreadora : Processo
    {
        public override int codigo { get { return 46; } }

        public override string nome { get { return "Rastreadora"; } }

        public override string descricao { get { return "Consulta das posições e macros das contas AutoTrac"; } }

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
