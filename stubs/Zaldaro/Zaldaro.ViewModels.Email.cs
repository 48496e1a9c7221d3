// Stand-in for Zaldaro.ViewModels.Email: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Email
{
    internal static class NamespaceMarker
    {
    }
}
