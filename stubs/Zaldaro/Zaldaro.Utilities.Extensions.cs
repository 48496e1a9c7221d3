// Stand-in for Zaldaro.Utilities.Extensions: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Extensions
{
    internal static class NamespaceMarker
    {
    }
}
