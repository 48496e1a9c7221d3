// Stand-in for Zaldaro.Analytics.Statistics.TelemetryScopes: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analytics.Statistics.TelemetryScopes
{
    internal static class NamespaceMarker
    {
    }
}
