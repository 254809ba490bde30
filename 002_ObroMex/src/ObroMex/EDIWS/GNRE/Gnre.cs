/*
 * Thin wrapper that points the GNRE proxy at the EDI base URL and forwards ProcessarLoteGNRE; with
 * no try/catch here, exceptions from the remote call reach the caller unlogged.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.GNRE
{
    public class Gnre
    {
        private ObroMex.GNRE.Gnre gnre;

        public Gnre()
        {
            gnre = new ObroMex.GNRE.Gnre();
            gnre.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/Gnre.asmx";
            gnre.Timeout = 600000;
        }

        public ObroMex.GNRE.RetornoWSDrateVio ProcessarLoteGNRE(string pChaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, string pUF, Int64 pNumeroLote)
        {
            return gnre.ProcessarLoteGNRE(pChaveAcessoWS, pGrupo, pEmpresa, pUF, pNumeroLote);
        }
    }
}
