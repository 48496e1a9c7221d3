// Stand-in for Zaldaro.Utilities.Enums: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Enums
{
    internal static class NamespaceMarker
    {
    }
}
