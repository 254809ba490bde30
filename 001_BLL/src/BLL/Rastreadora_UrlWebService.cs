/*
 * Returns the web service URL record for one tracker id through a disposed repository; errors are
 * logged and rethrown as a new Exception with just the message.
 */
using System;

namespace BLL
{
    public class Rastreadora_UrlWebService
    {

        public Model.Rastreadora_UrlWebService select(int pIdRastreadora)
        {
            try
            {
                using (DAL.Repositorio.Rastreadora_UrlWebService DALRastreadora = new DAL.Repositorio.Rastreadora_UrlWebService())
                {
                    return DALRastreadora.select(pIdRastreadora);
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
