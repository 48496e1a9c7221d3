// Stand-in for Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview (the device preview providers): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview
{
    public class DevicePreviewOptionsProvider : IDevicePreviewOptionsProvider
    {
    }

    public class DevicePreviewProvider : IDevicePreviewProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class DevicePreviewTelemetryHelper : global::Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry.IDevicePreviewTelemetryHelper, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IDevicePreviewOptionsProvider
    {
    }

    public interface IDevicePreviewProvider
    {
    }
}
