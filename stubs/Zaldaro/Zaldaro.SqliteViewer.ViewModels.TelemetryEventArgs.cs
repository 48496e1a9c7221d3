// Stand-in for Zaldaro.SqliteViewer.ViewModels.TelemetryEventArgs: the program imports this namespace but uses none of its types.
namespace Zaldaro.SqliteViewer.ViewModels.TelemetryEventArgs
{
    internal static class NamespaceMarker
    {
    }
}
