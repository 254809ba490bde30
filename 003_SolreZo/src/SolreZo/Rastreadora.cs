/*
 * Passes Rastreadora requests to a new ProcessosRastreadora for each call, parsing grupo, empresa
 * and idRastreadora as ints. Each method wraps both the parsing and the forwarded call in one try.
 * A bad number such as "abc", or a failure further down, is therefore logged and returned as null
 * rather than thrown. The plate and account code travel as text.
 */
using ObroMex.EDIWS.SimConsulta;
using ObroMex.Rastreadora;
using ObroMex.WS.SimConsulta;
using SolreZo.Properties;
using Logger;
using Model.Rastreadoras;
using System;
using System.ServiceModel;

namespace SolreZo
{
    public class Rastreadora : IRastreadora
    {
        /// <summary>
        /// teclado is parsed as an int too, so it must be numeric text; "01" becomes 1.
        /// </summary>
        public RetRastreadora ObterMacros(string grupo, string empresa, string idRastreadora, string teclado)
        {
            RetRastreadora retorno = null;
            try
            {
                retorno = new ProcessosRastreadora().ObterMacros(int.Parse(grupo), int.Parse(empresa), int.Parse(idRastreadora), int.Parse(teclado));
            }
            catch (Exception ex)
            {
                // This class does not override ToString, so the log entry gets the type name
                // "SolreZo.Rastreadora" and does not name the method that failed.
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }

        /// <summary>
        /// The plate is sent as received, with no trimming or change of case.
        /// </summary>
        public RetRastreadora AutorizarVeiculo(string grupo, string empresa, string idRastreadora, string placa)
        {
            RetRastreadora retorno = null;
            try
            {
                retorno = new ProcessosRastreadora().AutorizarVeiculo(int.Parse(grupo), int.Parse(empresa), int.Parse(idRastreadora), placa);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }

        public RetRastreadora RemoverAutorizarVeiculo(string grupo, string empresa, string idRastreadora, string placa)
        {
            RetRastreadora retorno = null;
            try
            {
                retorno = new ProcessosRastreadora().RemoverAutorizarVeiculo(int.Parse(grupo), int.Parse(empresa), int.Parse(idRastreadora), placa);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }  

        public RetRastreadora BuscarContasRastreadora(string grupo, string empresa, string idRastreadora)
        {
            RetRastreadora retorno = null;
            try
            {
                retorno = new ProcessosRastreadora().BuscarContasRastreadora(int.Parse(grupo), int.Parse(empresa), int.Parse(idRastreadora));
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }

        /// <summary>
        /// pCodigoConta stays text, so a code like "0042" reaches the lookup with its zeros intact,
        /// unlike the parsed ids.
        /// </summary>
        public RetRastreadora BuscarVeiculoContaRastreadora(string grupo, string empresa, string idRastreadora, string pCodigoConta)
        {
            RetRastreadora retorno = null;
            try
            {
                retorno = new ProcessosRastreadora().BuscarVeiculoContaRastreadora(int.Parse(grupo), int.Parse(empresa), int.Parse(idRastreadora), pCodigoConta);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }
    }
}
