/*
 * Internal contract with one method that sends machine statistics telemetry.
 */
namespace Zaldaro.IEF.Examine.Telemetry.MachineStats;

internal interface IMachineStatsTelemetry
{
    void SendTelemetryInformation();
}
