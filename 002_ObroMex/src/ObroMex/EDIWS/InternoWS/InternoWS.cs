/*
 * Fetches certificates from the internal web service and returns them as a List, or returns null
 * after logging if the call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

namespace ObroMex.EDIWS.InternoWS
{
    public class InternoWS
    {
        private ObroMex.Interno.Interno interno;

        public InternoWS()
        {
            interno = new ObroMex.Interno.Interno();
            interno.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/Interno.asmx";
            interno.Timeout = 600000;
        }

        public List<ObroMex.Interno.Certificado> GetCertificados()
        {
            try
            {
                // If the service returns null, ToList throws ArgumentNullException, which the
                // catch also turns into a null result.
                return interno.GetCertificados().ToList();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

                return null;
            }
        }
    }
}
