/*
 * Fetches the tracker configuration for a group, company and tracker id through a disposed
 * repository; on failure it logs and throws a new Exception holding only the message.
 */
using System;

namespace BLL
{
    public class Rastreadora_Configuracao
    {

        public Model.Rastreadora_Configuracao select(int pGrupo, int pEmpresa, int pIdRastreadora)
        {
            try
            {
                using (DAL.Repositorio.Rastreadora_Configuracao DALRastreadora = new DAL.Repositorio.Rastreadora_Configuracao())
                {
                    return DALRastreadora.select(pGrupo, pEmpresa, pIdRastreadora);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }
    }
}
