// Stand-in for Zaldaro.Views.Wpf.ArtifactExport.ViewPart: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.ArtifactExport.ViewPart
{
    internal static class NamespaceMarker
    {
    }
}
