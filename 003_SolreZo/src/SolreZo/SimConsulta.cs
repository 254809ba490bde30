/*
 * Forwards five lookups to a new ObroMex.EDIWS.SimConsulta.SimConsulta for each call: NFe complete
 * and summary by access key, SeguroDesemprego by PIS or CPF, and ANTT by pCnpjCpf. Group, company
 * and, where present, branch are parsed as ints, while keys and document numbers stay text. Each
 * method catches any exception, including a parse failure, logs it and returns null.
 */
using ObroMex.EDIWS.SimConsulta;
using SolreZo.Properties;
using System;
using System.ServiceModel;

namespace SolreZo
{
    public class SimConsulta : ISimConsulta
    {
        /// <summary>
        /// pForcarDownload goes through bool.Parse, which accepts "true" or "FALSE" in any case and
        /// with surrounding spaces. "1" or "" throws FormatException, which is caught here and
        /// returns null.
        /// </summary>
        public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeCompleta(string pGrupo, string pEmpresa, string pFilial, string pChaveAcesso, string pForcarDownload)
        {
            ObroMex.WS.SimConsulta.RetornoWSSimConsulta retorno = null;
            try
            {
                // The type is fully qualified because this class is also named SimConsulta; an
                // unqualified new SimConsulta() inside this namespace would build this service
                // class instead.
                retorno = new ObroMex.EDIWS.SimConsulta.SimConsulta().ConsultaSimNFeCompleta(int.Parse(pGrupo), int.Parse(pEmpresa), int.Parse(pFilial), pChaveAcesso, bool.Parse(pForcarDownload));
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        /// <summary>
        /// Uses the same keys as the complete query but has no download flag; the access key passes
        /// through without trimming.
        /// </summary>
        public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeResumida(string pGrupo, string pEmpresa, string pFilial, string pChaveAcesso)
        {
            ObroMex.WS.SimConsulta.RetornoWSSimConsulta retorno = null;
            try
            {
                retorno = new ObroMex.EDIWS.SimConsulta.SimConsulta().ConsultaSimNFeResumida(int.Parse(pGrupo), int.Parse(pEmpresa), int.Parse(pFilial), pChaveAcesso);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        /// <summary>
        /// pPIS stays text, so any dots or leading zeros reach the forwarded call unchanged.
        /// </summary>
        public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesemprego(string pGrupo, string pEmpresa, string pFilial, string pPIS)
        {
            ObroMex.WS.SimConsulta.RetornoWSSimConsulta retorno = null;
            try
            {
                retorno = new ObroMex.EDIWS.SimConsulta.SimConsulta().ConsultaSimSeguroDesemprego(int.Parse(pGrupo), int.Parse(pEmpresa), int.Parse(pFilial), pPIS);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        /// <summary>
        /// Same as the PIS lookup but keyed by pCPF, which is also sent as unparsed text.
        /// </summary>
        public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(string pGrupo, string pEmpresa, string pFilial, string pCPF)
        {
            ObroMex.WS.SimConsulta.RetornoWSSimConsulta retorno = null;
            try
            {
                retorno = new ObroMex.EDIWS.SimConsulta.SimConsulta().ConsultaSimSeguroDesempregoCPF(int.Parse(pGrupo), int.Parse(pEmpresa), int.Parse(pFilial), pCPF);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        /// <summary>
        /// Has no branch argument, so only group and company are parsed, and pCnpjCpf is sent as
        /// text.
        /// </summary>
        public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaANTT(string pGrupo, string pEmpresa, string pCnpjCpf)
        {
            ObroMex.WS.SimConsulta.RetornoWSSimConsulta retorno = null;
            try
            {
                retorno = new ObroMex.EDIWS.SimConsulta.SimConsulta().ConsultaANTT(int.Parse(pGrupo), int.Parse(pEmpresa), pCnpjCpf);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }    
    }
}
