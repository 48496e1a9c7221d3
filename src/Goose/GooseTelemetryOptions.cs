/*
 * Settings holder for telemetry: an enabled flag plus measurement, session and product
 * identifiers. The strings default to empty instead of null, and OptionName is the fixed name
 * "Telemetry".
 */
namespace Zaldaro.IEF.Examine.Goose
{
    public sealed class GooseTelemetryOptions
    {
        public const string OptionName = "Telemetry";

        public bool TelemetryEnabled { get; set; }

        public string MeasurementId { get; set; } = string.Empty;
        public string SessionId { get; set; } = string.Empty;
        public string ProductName { get; set; } = string.Empty;
        public string ProductVersion { get; set; } = string.Empty;
    }
}
