/*
 * Reads machine details for telemetry. Memory comes from ComputerInfo, the OS label from
 * Environment.OSVersion, and manufacturer, model, processor and GPU names from WMI queries run
 * through one helper. WMI failures are logged, and the caller gets whatever strings were gathered
 * rather than an exception. The factory builds one reader and hands that same instance to every
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Microsoft.VisualBasic.Devices;
using Zaldaro.Logging;
using Zaldaro.Utilities.Helpers;

namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    /// <summary>
    /// Retrieves machine stats from the Windows management interface
    /// </summary>
    public sealed class ComputerTelemetryInfo : IComputerTelemetryInfo
    {
        private readonly ComputerInfo _computerInfo;

        public ComputerTelemetryInfo()
        {
            _computerInfo = new ComputerInfo();
        }

        /// <summary>
        /// ComputerInfo reports total physical memory in bytes.
        /// </summary>
        public ulong TotalPhysicalMemory => _computerInfo.TotalPhysicalMemory;

        /// <summary>
        /// Maps Windows NT major and minor versions to a label and appends the build number. Major
        /// 6, minor 1, build 7601 gives "Win7/Win2008Server R2 Build: 7601". An unmatched version
        /// on NT leaves the label empty, as in " Build: 2600". Non-NT platforms get "Unknown".
        /// </summary>
        public string OperatingSystemVersion
        {
            get
            {
                string version = string.Empty;
                var pid = Environment.OSVersion.Platform;
                if (pid == PlatformID.Win32NT)
                {
                    var majorVersion = Environment.OSVersion.Version.Major;
                    switch (majorVersion)
                    {
                        case 6: //vista,windows 7 and windows 8 and windows 8.1
                            var minorVersion = Environment.OSVersion.Version.Minor;
                            switch (minorVersion)
                            {
                                case 0:
                                    version = "Vista/Win2008Server";
                                    break;

                                case 1:
                                    version = "Win7/Win2008Server R2";
                                    break;

                                case 2:
                                    version = "Win8/Win2012Server";
                                    break;

                                case 3:
                                    version = "Win8.1/Win2012Server R2";
                                    break;
                            }

                            break;
                        case 10:
                            version = "Windows 10";
                            break;
                    }

                    return string.Format("{0} Build: {1}", version, Environment.OSVersion.Version.Build);
                }

                return "Unknown";
            }
        }

        public int NumberOfLogicalProcessors => EnvironmentHelper.NumberOfLogicalProcessors;

        /// <summary>
        /// Only the first value is kept; an empty list from a failed or empty query yields null.
        /// ComputerModel below reruns the same query for a different property.
        /// </summary>
        public string ComputerManufacturer()
        {
            var manufacturers = GetWmiList("Select * from Win32_ComputerSystem", "Manufacturer", "Failed to find computer manufacturer");
            return manufacturers.FirstOrDefault();
        }

        public string ComputerModel()
        {
            var models = GetWmiList("Select * from Win32_ComputerSystem", "Model", "Failed to find CPU model");
            return models.FirstOrDefault();
        }

        /// <summary>
        /// Returns one entry per Win32_Processor object that has a readable Name.
        /// </summary>
        public IReadOnlyCollection<string> ProcessorName()
        {
            return GetWmiList("Select * from Win32_Processor", "Name", "Failed to find CPU name");
        }

        public IReadOnlyCollection<string> GpuMakeAndModel()
        {
            return GetWmiList("Select * from Win32_VideoController", "Name", "Failed to obtain GPU information");
        }

        /// <summary>
        /// Collects the string form of one property from every object the query returns. Objects
        /// whose property throws on read or is null are skipped, so the list can be shorter than
        /// the object count. A failure in the searcher or the enumeration is logged at info level
        /// with the given message, and the items collected so far are returned.
        /// </summary>
        private static IReadOnlyCollection<string> GetWmiList(string query, string key, string errorMessage)
        {
            var wmiList = new List<string>();
            try
            {
                using var searcher = new ManagementObjectSearcher(query);
                using var queryCollection = searcher.Get();
                foreach (ManagementObject mo in queryCollection)
                {
                    // Each enumerated object is disposed after its property is read, including
                    // when the loop continues early.
                    using var managementObject = mo;
                    object property;
                    try
                    {
                        property = (mo[key]);
                    }
                    catch
                    {
                        continue;
                    }

                    if (property == null) continue;

                    wmiList.Add(property.ToString());
                }
            }
            catch (Exception e)
            {
                Logger.Info(errorMessage, e);
            }

            return wmiList;
        }
    }
    
    /// <summary>
    /// The reader is created once, at construction, and each Create call returns that same
    /// instance, so all consumers share it.
    /// </summary>
    public class ComputerTelemetryInfoFactory : IComputerTelemetryInfoFactory
    {
        private readonly ComputerTelemetryInfo _compInfo;

        public ComputerTelemetryInfoFactory()
        {
            _compInfo = new ComputerTelemetryInfo();
        }

        public IComputerTelemetryInfo Create()
        {
            return _compInfo;
        }
    }
}
