/*
 * Looks up a tracker account by configuration id and account code through a disposed repository,
 * logging any failure and rethrowing a plain Exception with only the message.
 */
using System;

namespace BLL
{
    public class Rastreadora_Conta
    {

        public Model.Rastreadora_Conta select(int pIdRastCfg, string pCodigoConta)
        {
            try
            {
                using (DAL.Repositorio.Rastreadora_Conta DALRastreadora = new DAL.Repositorio.Rastreadora_Conta())
                {
                    return DALRastreadora.select(pIdRastCfg, pCodigoConta);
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
