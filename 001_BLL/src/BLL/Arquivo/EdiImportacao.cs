/*
 * Thin pass-through that creates a new repository on every call, either to fetch an import by key
 * or to run a named function with parameters.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BLL.Arquivo
{
    public class EdiImportacao
    {

        public Model.Arquivo.EdiImportacao buscaPorChave(long id)
        {
            return new DAL.Repositorio.Arquivo.EdiImportacao().get(id);
        }

        public List<string> executaFuncaoGenerica(string nome, List<Model.ParametroFuncao> parametro){
            return new DAL.Repositorio.Arquivo.EdiImportacao().executaFuncaoGenerica(nome, parametro);
        }
    }

}
