// Stand-in for Zaldaro.Analytics.Statistics.Environment.Telemetry: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analytics.Statistics.Environment.Telemetry
{
    internal static class NamespaceMarker
    {
    }
}
