/*
 * Adapts string arguments from service calls to the typed ObroMex.EDIWS.Fusion.Fusion operations.
 * Each method parses its numeric identifiers, calls a fresh Fusion instance and returns that
 * instance's result. Any exception, parse failures included, is logged with this object's
 * ToString() as source and becomes a null result, so callers must treat null as failure.
 */
using ObroMex.WS.Fusion;
using Logger;
using System;

namespace SolreZo
{
    public class Fusion : IFusion
    {
        public RetornoWSEnviarEntrega EnviarEntrega(string pID)
        {
            // Starts as null so that every failure path, whether a parse error or a remote error,
            // returns null.
            RetornoWSEnviarEntrega result = null;
            try
            {
                // pID must be a whole number within long range: "12a", an empty string or null
                // makes long.Parse throw, which the catch below turns into null.
                result = new ObroMex.EDIWS.Fusion.Fusion().EnviarEntrega(long.Parse(pID));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSEnviarCliente EnviarCliente(string pGrupo, string pEmpresa, string pCnpjCpfCodigo)
        {
            RetornoWSEnviarCliente result = null;
            try
            {
                // Group and company are parsed as Int32, so a value like "3000000000" overflows
                // and fails, while pCnpjCpfCodigo is passed on as text without any check.
                result = new ObroMex.EDIWS.Fusion.Fusion().EnviarCliente(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), pCnpjCpfCodigo);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSEnviarMotorista EnviarMotorista(string pGrupo, string pEmpresa, string pCnpjCpfCodigo)
        {
            RetornoWSEnviarMotorista result = null;
            try
            {
                result = new ObroMex.EDIWS.Fusion.Fusion().EnviarMotorista(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), pCnpjCpfCodigo);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSEnviarVeiculo EnviarVeiculo(string pGrupo, string pEmpresa, string pPlaca)
        {
            RetornoWSEnviarVeiculo result = null;
            try
            {
                // The plate is forwarded as given, with no trimming or format check here.
                result = new ObroMex.EDIWS.Fusion.Fusion().EnviarVeiculo(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), pPlaca);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSBuscarCargas BuscarCargas(string pGrupo, string pEmpresa)
        {
            RetornoWSBuscarCargas result = null;
            try
            {
                result = new ObroMex.EDIWS.Fusion.Fusion().BuscarCargas(Int32.Parse(pGrupo), Int32.Parse(pEmpresa));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(string pIDCarga)
        {
            RetornoWSConfirmarUtilizacaoCarga result = null;
            try
            {
                // The load id is parsed as long like pID in EnviarEntrega, so the same inputs
                // fail.
                result = new ObroMex.EDIWS.Fusion.Fusion().ConfirmarUtilizacaoCarga(long.Parse(pIDCarga));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
