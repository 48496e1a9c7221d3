// Stand-in for Zaldaro.Licensing.Interfaces.Utilities: the program imports this namespace but uses none of its types.
namespace Zaldaro.Licensing.Interfaces.Utilities
{
    internal static class NamespaceMarker
    {
    }
}
