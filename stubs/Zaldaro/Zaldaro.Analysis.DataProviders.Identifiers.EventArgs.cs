// Stand-in for the identifier (Prague) telemetry event.
namespace Zaldaro.Analysis.DataProviders.Identifiers.EventArgs
{
    public class PragueTelemetryEventArgs : System.EventArgs
    {
        public string Event { get; set; }
        public string Label { get; set; }
        public int Count { get; set; }
    }
}
