// Stand-in for Zaldaro.Manager.DeviceInformation: only the members src/ uses.
namespace Zaldaro.Manager.DeviceInformation
{
    public class ArtifactDeviceInformationAggregrationService : IArtifactDeviceInformationAggregrationService
    {
    }

    public interface IArtifactDeviceInformationAggregrationService
    {
    }
}
