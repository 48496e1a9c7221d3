// Stand-in for Zaldaro.Utilities.Core.EventArgs: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Core.EventArgs
{
    internal static class NamespaceMarker
    {
    }
}
