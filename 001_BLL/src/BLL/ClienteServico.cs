using System.Collections.Generic;
using MDL=Model;
using DAL.Repositorio;

namespace BLL
{
    public class ClienteServico
    {
        /// <summary>
        /// Método que busca dentro do banco de dados as informações dos serviços
        /// </summary>
        public List<MDL.FuncaoSchema.Saida.InformacoesServico> buscainformacoesServico()
        {
            // The repository returns the service information unchanged.
            return new DAL.Repositorio.ClienteServico().buscaInformacoesServico();
        }
    }
}
