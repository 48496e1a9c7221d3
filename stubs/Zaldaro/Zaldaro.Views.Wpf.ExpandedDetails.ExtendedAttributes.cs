// Stand-in for Zaldaro.Views.Wpf.ExpandedDetails.ExtendedAttributes: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.ExpandedDetails.ExtendedAttributes
{
    internal static class NamespaceMarker
    {
    }
}
