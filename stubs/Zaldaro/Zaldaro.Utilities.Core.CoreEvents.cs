// Stand-in for Zaldaro.Utilities.Core.CoreEvents: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.Core.CoreEvents
{
    internal static class NamespaceMarker
    {
    }
}
