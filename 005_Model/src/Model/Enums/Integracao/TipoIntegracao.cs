/*
 * Identifiers of integration partners, numbered 1 to 10 in order with no aliases.
 */
namespace Model.Enums.Integracao
{
    public enum TipoIntegracao
    {
        PetrobrasBR = 1,
        Lorsanex = 2,
        Senior = 3,
        iDATA = 4,
        VALECARD = 5,
        EASYDOC = 6,
        FleetCor = 7,
        CTAPlus = 8,
        PortalCtf = 9,
        PraticSistemas = 10
    }
}
