using System.Collections.Generic;

namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    /// <summary>
    /// Hardware details gathered for machine telemetry; processor and GPU return one entry per
    /// device. Here to allow mocking.
    /// </summary>
    public interface IComputerTelemetryInfo
    {
        /// <summary>
        /// Total physical memory in bytes.
        /// </summary>
        ulong TotalPhysicalMemory { get; }
        /// <summary>
        /// Readable Windows name with the build number, or "Unknown" when the platform is not NT.
        /// </summary>
        string OperatingSystemVersion { get; }
            
        //computer manufacturer e.g. Dell, Apple, etc
        string ComputerManufacturer();
        //model manufacturer e.g. Dell Vostro 5720
        string ComputerModel();
        //processor name 
        IReadOnlyCollection<string> ProcessorName();
        // Graphics card Name 
        IReadOnlyCollection<string> GpuMakeAndModel();
        // Number of logical processors. A Physical processor with hypertreading and 2 cores would have 4 logical processors.
        int NumberOfLogicalProcessors { get; }
    }
}
