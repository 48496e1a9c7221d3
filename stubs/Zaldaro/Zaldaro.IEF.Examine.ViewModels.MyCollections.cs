// Stand-in for the Zaldaro.IEF.Examine.ViewModels.MyCollections namespace of the examine libraries, which src/ imports and uses no type of.
namespace Zaldaro.IEF.Examine.ViewModels.MyCollections
{
    internal static class NamespaceMarker { }
}
