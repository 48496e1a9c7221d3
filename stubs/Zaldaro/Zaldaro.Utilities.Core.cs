// Stand-in for Zaldaro.Utilities.Core: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Core
{
    internal static class NamespaceMarker
    {
    }
}
