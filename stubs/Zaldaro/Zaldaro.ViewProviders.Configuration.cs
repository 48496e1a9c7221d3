// Stand-in for Zaldaro.ViewProviders.Configuration: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewProviders.Configuration
{
    internal static class NamespaceMarker
    {
    }
}
