// Stand-in for Zaldaro.Manager.Settings: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Manager.Settings
{
    internal static class NamespaceMarker
    {
    }
}
