namespace BLL.Service.ElleRex
{
    /// <summary>Método HTTP da requisição do RestCliente.</summary>
    public enum HttpVerb
    {
        GET,
        POST
    }

    /// <summary>Onde o RestParametro vai na requisição.</summary>
    public enum TipoParametro
    {
        TEMPLATE,
        QUERY,
        HEADER,
        COOKIE,
        URLENCODED,
        MULTIPART,
        MULTIPARTFILE,
        /// <summary>
        /// Alias for TEMPLATE with the same underlying value, so a switch on TipoParametro cannot
        /// have a case for both names.
        /// </summary>
        UrlSegment = TEMPLATE
    }

    /// <summary>Cliente que faz a requisição: HttpWebRequest ou RestSharp.</summary>
    public enum TipoClient
    {
        HTTP,
        RESTSHARP
    }

    /// <summary>Situação do RestRetorno.</summary>
    public enum SituacaoRetorno
    {
        OK,
        ERRO
    }
}
