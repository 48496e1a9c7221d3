// Stand-in for Zaldaro.ViewModels.Exports.Intermediary.Sources: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Exports.Intermediary.Sources
{
    internal static class NamespaceMarker
    {
    }
}
