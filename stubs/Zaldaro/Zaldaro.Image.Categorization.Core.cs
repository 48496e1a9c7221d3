// Stand-in for Zaldaro.Image.Categorization.Core: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Image.Categorization.Core
{
    internal static class NamespaceMarker
    {
    }
}
