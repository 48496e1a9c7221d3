// Stand-in for the SQLite viewer telemetry event.
namespace Zaldaro.ViewModels.InteractionEventArgs.Telemetry.SQliteViewer
{
    public class SQliteViewerActionTelemetryEventArgs : System.EventArgs
    {
        public string ActionName { get; set; }
        public string Message { get; set; }
    }
}
