/*
 * URL kind for integrations. Its only member is buscaDados, with value 1.
 */
namespace Model.Enums.Integracao
{
    public enum TipoUrl
    {
        buscaDados = 1
    }
}
