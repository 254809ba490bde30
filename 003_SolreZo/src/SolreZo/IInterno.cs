/*
 * Internal contract with two GETs. One returns a list of Certificado objects and the other returns
 * a token string.
 */
using ObroMex.Interno;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IInterno
    {
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "GetCertificados")]
        List<Certificado> GetCertificados();

        /// <summary>
        /// complementotoken is a query-string variable, not a path segment. A request without it
        /// still matches, and the parameter arrives as null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "GerarToken?complementotoken={complementotoken}")]
        string GerarToken(string complementotoken);
    }
}
