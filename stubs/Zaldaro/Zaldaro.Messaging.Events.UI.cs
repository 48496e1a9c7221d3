// Stand-in for Zaldaro.Messaging.Events.UI: the program imports this namespace but uses none of its types.
namespace Zaldaro.Messaging.Events.UI
{
    internal static class NamespaceMarker
    {
    }
}
