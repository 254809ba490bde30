/*
 * Wraps five PEF service calls that return route or tag results, each forwarding its arguments
 * unchanged and returning the service reply. If a call throws, the method logs the exception and
 * returns null. Callers must therefore handle null rather than an error-filled result as in the
 * other wrappers.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.PEF
{
    public class Pedagio
    {
        /// <summary>
        /// Proxy shared by all five methods, configured once in the constructor with the URLEDIWS
        /// base and a 600000 ms timeout.
        /// </summary>
        private ObroMex.PEFWS.PEF PEF;

        public Pedagio()
        {
            PEF = new ObroMex.PEFWS.PEF();
            PEF.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/PEF.asmx";
            PEF.Timeout = 600000;
        }
        /// <summary>
        /// Forwards nine values, including the caminho string and administradora code, as given; a
        /// null reply from the service and a caught exception both reach the caller as null.
        /// </summary>
        public ObroMex.PEFWS.RetornoWSRoterizacao BuscarValorValePedagio(int grupo, int empresa, int filial, int unidade, string categoriaVeiculo, int trajeto, int idaVolta, string caminho, int administradora)
        {
            try
            {
                return PEF.BuscarValorValePedagio(grupo, empresa, filial, unidade, categoriaVeiculo, trajeto, idaVolta, caminho, administradora);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(),ex);
            }

            // Reached only when the call threw; the exception itself is not passed on, only
            // logged.
            return null;
        }

        public ObroMex.PEFWS.RetornoWSRoterizacao IncluirRota(int grupo, int empresa, int filial, int unidade, int trajeto, int administradora)
        {
            try
            {
                return PEF.IncluirRota(grupo, empresa, filial, unidade, trajeto, administradora);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return null;
        }

        public ObroMex.PEFWS.RetornoWSRoterizacao ConsultarRNTRC(int grupo, int empresa, int filial, int unidade, string codigoCadastro,  int administradora)
        {
            try
            {
                return PEF.ConsultarRNTRC(grupo, empresa, filial, unidade, codigoCadastro, administradora);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return null;
        }
        /// <summary>
        /// Unlike the other methods here, takes no filial or unidade; tag, plate and registration
        /// code are forwarded as given.
        /// </summary>
        public ObroMex.PEFWS.RetornoWSTag ConsultarTagPedagio(int grupo, int empresa, string numeroTag, string placa, string codigoCadastro, int administradora)
        {
            try
            {
                return PEF.ConsultarTagPedagio(grupo, empresa, numeroTag, placa,codigoCadastro, administradora);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return null;
        }
        public ObroMex.PEFWS.RetornoWSTag IncluirAdesaoTagPedagio(int grupo, int empresa, int filial, int unidade, string codigoCadastro , string placa, string categoriaVeiculo, string numeroTag, int administradora)
        {
            try
            {
                return PEF.IncluirAdesaoTagPedagio(grupo, empresa, filial, unidade, codigoCadastro, placa, categoriaVeiculo, numeroTag, administradora);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return null;
        }
    }

}
