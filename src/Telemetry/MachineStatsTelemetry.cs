/*
 * Gathers one snapshot of machine statistics and publishes it on the message bus as a
 * MachineStatsTelemetryEventArgs. The info reader is obtained from the factory once, in the
 * constructor, and reused on every send.
 */
using System;
using Zaldaro.Messaging;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;

namespace Zaldaro.IEF.Examine.Telemetry
{
    /// <summary>
    /// Obtains Machine stats and publishes them on the MessageBus
    /// </summary>
    internal sealed class MachineStatsTelemetry : IMachineStatsTelemetry
    {
        private readonly IMessageBus _messageBus;
        private readonly IComputerTelemetryInfo _compInfo;
        /// <summary>
        /// Two to the thirtieth power bytes.
        /// </summary>
        private const int NumberOfBytesIn1Gb = 1073741824;
        

        public MachineStatsTelemetry(IMessageBus messageBus, IComputerTelemetryInfoFactory computerTelemetryFactory)
        {
            _messageBus = messageBus;
            _compInfo = computerTelemetryFactory.Create();
        }

        public void SendTelemetryInformation()
        {
            var ram = _compInfo.TotalPhysicalMemory;
            // Memory is rounded up to whole gigabytes. 17,179,869,184 bytes gives 16, and one byte
            // more gives 17. The later cast to int keeps that whole number.
            var numGb = Math.Ceiling(ram / (double)NumberOfBytesIn1Gb);
            var manufacturer = _compInfo.ComputerManufacturer();
            var model = _compInfo.ComputerModel();
            var processors = _compInfo.ProcessorName();
            var numProcessors = _compInfo.NumberOfLogicalProcessors;
            var videoCards = _compInfo.GpuMakeAndModel();
            var version = _compInfo.OperatingSystemVersion;
            
            _messageBus.Publish(this,new MachineStatsTelemetryEventArgs((int)numGb, manufacturer, model, processors, numProcessors, videoCards, version));
        }
    }
}
