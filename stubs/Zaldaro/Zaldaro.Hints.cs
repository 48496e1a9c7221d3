// Stand-in for the hints library (DataAnalyticsModule only imports the namespace): only the members the program uses.
namespace Zaldaro.Hints
{
    internal static class NamespaceMarker { }
}
