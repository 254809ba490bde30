/*
 * Wraps two internal operations, listing certificates and generating a token from a complement
 * string. Each one logs any exception and returns null instead of throwing.
 */
using ObroMex.Interno;
using Logger;
using System;
using System.Collections.Generic;

namespace SolreZo
{
    public class Interno : IInterno
    {
        public List<Certificado> GetCertificados()
        {
            List<Certificado> result = null;
            try
            {
                result = new ObroMex.EDIWS.InternoWS.InternoWS().GetCertificados();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public string GerarToken(string complementotoken)
        {
            string result = null;
            try
            {
                // The token comes from ObroMex.InternoWS, a different namespace from the
                // ObroMex.EDIWS.InternoWS used for certificates.
                result = new ObroMex.InternoWS.InternoWS().GerarToken(complementotoken);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
