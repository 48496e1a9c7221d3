// Stand-in for Zaldaro.ChatThread: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ChatThread
{
    internal static class NamespaceMarker
    {
    }
}
