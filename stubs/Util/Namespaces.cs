// Stand-in for the maker's Util library (not served here), written from its callers:
// the namespaces Util.NFSe and Util.CTe are imported (002_ObroMex JalriVan.cs) but nothing from them is used.
// A namespace exists for `using` only if it holds a type, hence one internal empty class in each.
namespace Util.NFSe
{
    internal static class MarcadorNamespace
    {
    }
}

namespace Util.CTe
{
    internal static class MarcadorNamespace
    {
    }
}
