// Stand-in for the ALC hints (DataAnalyticsModule only imports the namespace): only the members the program uses.
namespace Zaldaro.Alc.Hints
{
    internal static class NamespaceMarker { }
}
