// Stand-in for Zaldaro.Messaging.Triggers: the program imports this namespace but uses none of its types.
namespace Zaldaro.Messaging.Triggers
{
    internal static class NamespaceMarker
    {
    }
}
