// Stand-in for the maker's DrateVio.Helpers library (not served here): the namespace DrateVio.Helpers.Extension,
// imported by BLL ElleRexDocumento/RPT.cs, which uses nothing from it.
namespace DrateVio.Helpers.Extension
{
    /// <summary>Só faz o namespace existir no assembly, para que o "using" de outro assembly compile.</summary>
    internal static class MarcadorExtensao
    {
    }
}
