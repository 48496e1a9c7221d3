// Stand-in for Zaldaro.Manager.ChatThreads: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Manager.ChatThreads
{
    internal static class NamespaceMarker
    {
    }
}
