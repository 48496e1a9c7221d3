using System.Collections.Generic;

namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    /// <summary>
    /// Hardware details gathered for machine telemetry; processor and GPU return one entry per
    /// device.
    /// </summary>
    public interface IComputerTelemetryInfo
    {
        ulong TotalPhysicalMemory { get; }
        string OperatingSystemVersion { get; }
        string ComputerManufacturer();
        string ComputerModel();
        IReadOnlyCollection<string> ProcessorName();
        IReadOnlyCollection<string> GpuMakeAndModel();
        int NumberOfLogicalProcessors { get; }
    }
}
