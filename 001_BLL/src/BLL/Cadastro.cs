using System.Linq;
using MDL=Model;
using DAL.Repositorio;

namespace BLL
{
    public class Cadastro
    {

        /// <summary>
        /// Método que busca um cadastro pelo código
        /// </summary>
        /// <param name="pCodigo">Parâmetro que contém o cpf ou cnpj a ser encontrado</param>
        public MDL.Cadastro BuscarPorCodigo(string pCodigo)
        {
            MDL.Cadastro retorno = null;

            using (var cadastroDAL = new DAL.Repositorio.Cadastro())
            {
                // The match on codigo is exact, so the CPF or CNPJ must be formatted as stored.
                // Returns null when none match.
                retorno = cadastroDAL.getWhere(x => x.codigo == pCodigo).FirstOrDefault();
            }

            return retorno;
        }
    }
}
