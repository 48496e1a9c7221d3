/*
 * Immutable carrier for one snapshot of machine statistics. Every value is set once through the
 * constructor and then read by handlers of the published message.
 */
using System;
using System.Collections.Generic;
using Zaldaro.Contracts;
using Zaldaro.Licensing;
using Zaldaro.Messaging.Events;

namespace Zaldaro.IEF.Examine.Telemetry.MachineStats
{
    public class MachineStatsTelemetryEventArgs : EventArgs
    {
        /// <summary>
        /// Holds machine stats to be published as telemetry
        /// </summary>
        public MachineStatsTelemetryEventArgs(int ram, string manufacturer, string model, IReadOnlyCollection<string> processors,
            int numProcessors, IReadOnlyCollection<string> videoCards, string osVersion)
        {
            // AmountOfRam stores whatever unit the caller passes; MachineStatsTelemetry passes
            // whole gigabytes, rounded up.
            AmountOfRam = ram;
            ComputerManufacturer = manufacturer;
            ComputerModel = model;
            Processors = processors;
            // NumOfProcessors is a single count kept apart from Processors, which holds one name
            // per reported processor device.
            NumOfProcessors = numProcessors;
            VideoCards = videoCards;
            OsVersion = osVersion;
        }

        public int AmountOfRam { get; }
        public string ComputerManufacturer { get; }
        public string ComputerModel { get; }
        public IReadOnlyCollection<string> Processors { get; }
        public int NumOfProcessors { get; }
        public IReadOnlyCollection<string> VideoCards { get; }
        public string OsVersion { get; }
    }
}
