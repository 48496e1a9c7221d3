// Stand-in for the device preview telemetry events.
namespace Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry
{
    public class DevicePreviewUsageTelemetryEventArgs : System.EventArgs
    {
        public string UsageName { get; set; }
        public int UsageCount { get; set; }
    }

    public class DevicePreviewSettingTelemetryEventArgs : System.EventArgs
    {
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
    }

    public interface IDevicePreviewTelemetryHelper
    {
    }
}
