// Stand-in for Zaldaro.Locales.Localization: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Locales.Localization
{
    internal static class NamespaceMarker
    {
    }
}
