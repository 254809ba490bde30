/*
 * Exposes DMS-e batch sending and batch critique lookup. Each passes the access key and UF through
 * unchanged, parses group, company and document type as int and the batch number as long, then
 * calls ObroMex.EDIWS.DMSe.DMSe. Any exception is logged and null is returned.
 */
using ObroMex.WS.DMSe;
using Logger;
using System;
using System.ServiceModel;

namespace SolreZo
{
    public class DMSe : IDMSe
    {
        public RetornoWSDMSe EnviarLoteDMSe(string chaveAcessoWS, string pGrupo, string pEmpresa, string pUf, string pTipodocumento, string pNumerolote)
        {
            RetornoWSDMSe result = null;
            try
            {
                result = new ObroMex.EDIWS.DMSe.DMSe().EnviarLoteDMSe(chaveAcessoWS, Int32.Parse(pGrupo), Int32.Parse(pEmpresa), pUf, Int32.Parse(pTipodocumento), long.Parse(pNumerolote));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes the same arguments as EnviarLoteDMSe. A batch is identified by group, company, UF,
        /// document type and number.
        /// </summary>
        public RetornoWSDMSe ConsultarCriticaLoteDMSe(string chaveAcessoWS, string pGrupo, string pEmpresa, string pUf, string pTipodocumento, string pNumerolote)
        {
            RetornoWSDMSe result = null;
            try
            {
                result = new ObroMex.EDIWS.DMSe.DMSe().ConsultarCriticaLoteDMSe(chaveAcessoWS, Int32.Parse(pGrupo), Int32.Parse(pEmpresa), pUf, Int32.Parse(pTipodocumento), long.Parse(pNumerolote));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
