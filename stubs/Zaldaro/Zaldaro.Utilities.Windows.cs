// Stand-in for Zaldaro.Utilities.Windows: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Windows
{
    internal static class NamespaceMarker
    {
    }
}
