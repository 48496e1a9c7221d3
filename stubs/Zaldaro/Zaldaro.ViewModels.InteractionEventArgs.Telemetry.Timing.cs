// Stand-in for Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing: the telemetry time tracker.
using System;

namespace Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing
{
    public interface ITelemetryTimeTrackerManager : IDisposable
    {
    }

    public class TelemetryTimeTrackerManager : ITelemetryTimeTrackerManager
    {
        public void Dispose()
        {
        }
    }
}
