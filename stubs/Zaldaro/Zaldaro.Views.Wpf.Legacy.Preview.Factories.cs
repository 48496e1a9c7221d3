// Stand-in for Zaldaro.Views.Wpf.Legacy.Preview.Factories: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.Legacy.Preview.Factories
{
    internal static class NamespaceMarker
    {
    }
}
