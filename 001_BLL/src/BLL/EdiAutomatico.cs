/*
 * Looks up one EdiAutomatico record by grupo, empresa and sequencia through a new repository.
 */
using MDL = Model;
using DAL.Repositorio;
using DAL;

namespace BLL
{
    public class EdiAutomatico
    {
        public MDL.EdiAutomatico busca(int grupo, int empresa, int sequencia)
        {
            return new DAL.Repositorio.EdiAutomatico().get(grupo, empresa, sequencia);
        }
    }
}
