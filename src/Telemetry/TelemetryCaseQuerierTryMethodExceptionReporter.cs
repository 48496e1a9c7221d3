using System;
using Zaldaro.Manager;

namespace Zaldaro.IEF.Examine.Telemetry
{
    /// <summary>
    /// Reports the exceptions that case queries catch to telemetry, as non-terminating and without
    /// a user id.
    /// </summary>
    internal sealed class TelemetryCaseQuerierTryMethodExceptionReporter : ICaseQuerierTryMethodExceptionReporter
    {
        private readonly ITelemetryCapture _telemetryCapture;

        public TelemetryCaseQuerierTryMethodExceptionReporter(ITelemetryCapture telemetryCapture)
        {
            _telemetryCapture = telemetryCapture;
        }

        public void ReportException(Exception exception)
        {
            _telemetryCapture.ReportException(exception, false, Guid.Empty);
        }
    }
}
