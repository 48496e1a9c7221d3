/*
 * Abstracts how a consumer obtains an IComputerTelemetryInfo instance.
 */
namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    public interface IComputerTelemetryInfoFactory
    {
        IComputerTelemetryInfo Create();
    }
}
