/*
 * Finds a vehicle by its plate through a disposable repository, logs any exception with this
 * class's name and then rethrows it.
 */
using System;

namespace BLL
{
    public class Veiculo 
    {
        public Model.Veiculo select(string pPlaca)
        {

            try
            {
                // Returning from inside the using block still disposes the repository before the
                // value reaches the caller.
                using (DAL.Repositorio.Veiculo ret = new DAL.Repositorio.Veiculo())
                {
                    return ret.select(pPlaca);
                }
            }
            catch (Exception ex)
            {

                Logger.Logger.error(this.ToString(), ex);
                throw ex;
            }



        }
    }
}
