/*
 * Exposes e-mail query building as a service: the query text from the request goes to a new
 * ObroMex.Email.Email, and any exception is logged and returns null.
 */
using ObroMex.Email;
using Logger;
using System;

namespace SolreZo
{
    public class Email : IEmail
    {
        public MontaQueryRetorno MontaQuery(ObroMex.Email.MontaQuery query)
        {
            MontaQueryRetorno result = null;
            try
            {
                result = new ObroMex.Email.Email().montaQuery(query.query);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
