/*
 * Exposes two collection integrations, each delegated to an ObroMex.EvneRa class: sending a
 * collection by integration id, and receiving a vehicle association for a collection. Both log any
 * exception and return null.
 */
using ObroMex.EvneRa;
using ColetaAssociarVeiculo = ObroMex.EvneRa.ColetaAssociarVeiculo;
using Logger;
using Model.EvneRa;
using System;
using System.ServiceModel.Web;

using System.Security.Cryptography;

namespace SolreZo
{
    public class IntegracaoEvneRa : IIntegracaoEvneRa
    {
        public retornoWS EnviarColeta(string idIntegracao)
        {
            retornoWS result = null;
            try
            {
                // The id is parsed as Int32 and then widened to long, so ids above 2,147,483,647
                // fail to parse and return null.
                result = new Coleta().EnviarDadosColeta((long)Int32.Parse(idIntegracao));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public retornoWS ReceberAssociacaoColeta(Model.EvneRa.ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo)
        {
            retornoWS result = null;
            try
            {
                result = new ColetaAssociarVeiculo().ProcessarAcaoColeta(pJsonAssociarVeiculo);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
