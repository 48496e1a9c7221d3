// Stand-in for Zaldaro.Manager.DeviceInformation (the device information aggregation service): only the members src/ uses.
namespace Zaldaro.Manager.DeviceInformation
{
    public class ArtifactDeviceInformationAggregrationService : IArtifactDeviceInformationAggregrationService
    {
    }

    public interface IArtifactDeviceInformationAggregrationService
    {
    }
}
