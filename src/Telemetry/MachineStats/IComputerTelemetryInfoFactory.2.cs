namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    /// <summary>
    /// Creates the hardware info source.
    /// </summary>
    public interface IComputerTelemetryInfoFactory
    {
        IComputerTelemetryInfo Create();
    }
}
