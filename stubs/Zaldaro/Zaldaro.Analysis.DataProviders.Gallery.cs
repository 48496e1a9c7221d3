// Stand-in for Zaldaro.Analysis.DataProviders.Gallery: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.DataProviders.Gallery
{
    internal static class NamespaceMarker
    {
    }
}
