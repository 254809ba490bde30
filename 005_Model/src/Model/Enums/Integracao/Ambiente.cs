/*
 * Target environment for an integration, with production as 1 and homologation as 2.
 */
namespace Model.Enums.Integracao
{
    public enum Ambiente
    {
        Producao = 1,
        Homologacao = 2
    }
}
