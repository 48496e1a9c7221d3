// Stand-in for Zaldaro.Views.Wpf.ArtifactExport.Card: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.ArtifactExport.Card
{
    internal static class NamespaceMarker
    {
    }
}
