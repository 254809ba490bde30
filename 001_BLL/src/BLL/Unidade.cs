/*
 * Loads one unit's configuration by its four-part key (grupo, empresa, filial, unidade) and throws
 * instead of returning null when no row exists.
 */
using System;

namespace BLL
{
    public class Unidade
    {
        public Model.Unidade BuscaConfiguracaoEmail(int grupo, int empresa, int filial, int unidade)
        {
            Model.Unidade ret;
            using (DAL.Repositorio.Unidade repo = new DAL.Repositorio.Unidade())
            {
                ret = repo.get(grupo, empresa, filial, unidade);
                // The throw happens inside the using block, so the repository is disposed before
                // the exception propagates.
                if (ret == null)
                {
                    throw new Exception("Parametro da unidade não foi encontrado! Verifique os parametros informados.");
                }
            }

            return ret;
        }

     
    }
}
