/*
 * Finds a tracked vehicle by configuration id, account id and antenna number through a disposed
 * repository; a failure is logged and replaced by a plain Exception holding its message.
 */
using System;

namespace BLL
{
    public class Rastreadora_Veiculo
    {

        public Model.Rastreadora_Veiculo select(int pIdRastCfg, long pIdRastCta, string pNumeroAntena)
        {
            try
            {
                using (DAL.Repositorio.Rastreadora_Veiculo DALRastreadora = new DAL.Repositorio.Rastreadora_Veiculo())
                {
                    return DALRastreadora.select(pIdRastCfg, pIdRastCta, pNumeroAntena);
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
