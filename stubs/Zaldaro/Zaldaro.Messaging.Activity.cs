// Stand-in for Zaldaro.Messaging.Activity: the program imports this namespace but uses none of its types.
namespace Zaldaro.Messaging.Activity
{
    internal static class NamespaceMarker
    {
    }
}
