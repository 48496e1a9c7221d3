// Stand-in for Zaldaro.IEF.Examine.Modules.Explorer: CardFactoryFileSystemModule imports it, src/ has no such folder and no
// type of it is used, so it holds an internal marker.
namespace Zaldaro.IEF.Examine.Modules.Explorer
{
    internal static class NamespaceMarker
    {
    }
}
