/*
 * Kind of XML exchange in an integration: document lookup 1, XML send 2, DACTE send 3.
 */
namespace Model.Enums.Integracao
{
    public enum TipoXmlEnvio
    {
        buscaDocumento = 1,
        envioXML = 2,
        envioDACTE = 3
    }
}
