/*
 * Declares a WCF REST contract for lookup operations. Eight operations are GETs whose arguments
 * all come from string path segments, each template starting with grupo and empresa. The runtime
 * binds each segment to the parameter of the same name (case aside), so renaming one side alone
 * stops the host from opening the contract. BuscaLatLong is the only POST, and it carries a JSON
 * list in both directions.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using ObroMex.BuscarCadastro;
namespace SolreZo
{
    [ServiceContract]
    public interface ICadastro
    {

        /// <summary>
        /// Path variables in a UriTemplate must be strings, so dataNascimento arrives as text. A
        /// date written with slashes, such as 01/02/2000, would add two segments and no longer
        /// match this template, so callers must send it in a form without slashes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Cadastro/{grupo}/{empresa}/{cnpjCpfCodigo}/{dataNascimento}")]
        ObroMex.BuscarCadastro.Cadastro Cadastros(string grupo, string empresa, string cnpjCpfCodigo, string dataNascimento);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Veiculo/{grupo}/{empresa}/{UF}/{placa}/{renavam}/{chassi}")]
        ObroMex.BuscarCadastro.Veiculo Veiculo(string grupo, string empresa, string UF, string placa, string renavam, string chassi);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultaANTT/{grupo}/{empresa}/{cnpjCpfCodigo}/{RNTRC}")]
        ObroMex.BuscarCadastro.ANTT ConsultaANTT(string grupo, string empresa, string cnpjCpfCodigo, string RNTRC);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultaCEP/{grupo}/{empresa}/{CEP}")]
        ObroMex.BuscarCadastro.CEP ConsultaCEP(string grupo, string empresa, string CEP);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultaINSSDATAPREV/{grupo}/{empresa}/{CNPJ}")]
        ObroMex.BuscarCadastro.INSSDATAPREV ConsultaINSSDATAPREV(string grupo, string empresa, string CNPJ);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ObrigatoriedadeNfeFull/{grupo}/{empresa}/{CNPJ}/{IE}/{UF}")]
        ObroMex.BuscarCadastro.ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string grupo, string empresa, string CNPJ, string IE, string UF);

        /// <summary>
        /// enderecoConsulta and componentesConsulta are free text inside the path. Spaces or '?' in
        /// them must be percent-encoded by the caller so that each value stays within its segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Localizacao/{grupo}/{empresa}/{latitude}/{longitude}/{enderecoConsulta}/{componentesConsulta}")]
        ObroMex.BuscarCadastro.Localizacao Localizacao(string grupo, string empresa, string latitude, string longitude, string enderecoConsulta, string componentesConsulta);

        /// <summary>
        /// With Bare style the request body is the JSON array itself, not an object with a
        /// buscaLatLong property. The response is likewise a bare JSON array of the same element
        /// type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "BuscaLatLong")]
        List<ObroMex.BuscarCadastro.BuscaLatLong> BuscaLatLong(List<ObroMex.BuscarCadastro.BuscaLatLong> buscaLatLong);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "BuscaXML/{grupo}/{empresa}/{chaveacesso}")]
        ObroMex.BuscarCadastro.BuscaXmlRetorno BuscaXML(string grupo, string empresa, string chaveacesso);
    }
}
