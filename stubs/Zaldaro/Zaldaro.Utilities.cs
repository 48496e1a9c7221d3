// Stand-in for Zaldaro.Utilities: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities
{
    internal static class NamespaceMarker
    {
    }
}
