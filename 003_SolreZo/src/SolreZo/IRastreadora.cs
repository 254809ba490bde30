/*
 * Tracking-provider contract with five GETs, all returning RetRastreadora. Each is keyed by grupo,
 * empresa and idRastreadora and adds at most one more segment, such as a keyboard, a plate or an
 * account code.
 */
using Model.Rastreadoras;
using System;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IRastreadora
    {
        /// <summary>
        /// teclado is bound as text from the path, and any parsing of it is left to the
        /// implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ObterMacros/{grupo}/{empresa}/{idRastreadora}/{teclado}")]
        RetRastreadora ObterMacros(string grupo, string empresa, string idRastreadora, string teclado);

        /// <summary>
        /// Authorizing and removing authorization use the same segment shape. Only the literal
        /// first segment decides which operation a request reaches.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
       BodyStyle = WebMessageBodyStyle.Bare,
       UriTemplate = "AutorizarVeiculo/{grupo}/{empresa}/{idRastreadora}/{placa}")]
        RetRastreadora AutorizarVeiculo(string grupo, string empresa, string idRastreadora, string placa);

        [OperationContract]
        [WebInvoke(Method = "GET",
       BodyStyle = WebMessageBodyStyle.Bare,
       UriTemplate = "RemoverAutorizarVeiculo/{grupo}/{empresa}/{idRastreadora}/{placa}")]
        RetRastreadora RemoverAutorizarVeiculo(string grupo, string empresa, string idRastreadora, string placa);

        /// <summary>
        /// This is the only call here that stops after idRastreadora, with no extra segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
       BodyStyle = WebMessageBodyStyle.Bare,
       UriTemplate = "BuscarContasRastreadora/{grupo}/{empresa}/{idRastreadora}")]
        RetRastreadora BuscarContasRastreadora(string grupo, string empresa, string idRastreadora);

        /// <summary>
        /// pCodigoConta is an account code taken as text from the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
       BodyStyle = WebMessageBodyStyle.Bare,
       UriTemplate = "BuscarVeiculoContaRastreadora/{grupo}/{empresa}/{idRastreadora}/{pCodigoConta}")]
        RetRastreadora BuscarVeiculoContaRastreadora(string grupo, string empresa, string idRastreadora, string pCodigoConta);
    }
}
