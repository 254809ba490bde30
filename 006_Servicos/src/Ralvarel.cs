using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Documentos pendentes de envio ao Ralvarel</summary>
    public class Ralvarel : Processo
    {
        public override int codigo { get { return 47; } }

        public override string nome { get { return "Ralvarel"; } }

        public override string descricao { get { return "Documentos pendentes de envio ao Ralvarel"; } }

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
