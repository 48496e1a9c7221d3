namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    public interface IComputerTelemetryInfoFactory
    {
        /// <summary>
        /// The implementation shown returns the same instance on every call.
        /// </summary>
        IComputerTelemetryInfo Create();
    }
}
