// Stand-in for the Zaldaro full text search library: its telemetry event.
namespace Zaldaro.FullTextSearch
{
    public class IndexCorruptedTelemetryEventArgs : System.EventArgs
    {
        public string ErrorMessage { get; set; }
    }
}
