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

        /// <summary>
        /// As praças, com seus valores, alteradas desde a última busca (buscarTodos, o lado que as exporta) são incluídas
        /// ou atualizadas (incluirAtualizarRegistros, o lado que as recebe). A origem central das praças e o transporte
        /// entre os dois lados não estão no repositório: aqui os dois lados são o mesmo banco, e a data da última busca
        /// não é guardada em lugar nenhum do código, então todas as praças são lidas.
        /// </summary>
        public override void Executar()
        {
            BLL.PracaPedagio pracaPedagio = new BLL.PracaPedagio();
            pracaPedagio.incluirAtualizarRegistros(pracaPedagio.buscarTodos(System.DateTime.MinValue));
        }
    }
}
