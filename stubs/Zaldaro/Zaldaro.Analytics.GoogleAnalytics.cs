// Stand-in for the Zaldaro Google Analytics tracker: it sends nothing, the manager keeps the reports in memory.
using System.Collections.Generic;
using CSharpAnalytics;
using Zaldaro.Utilities.Exceptions;

namespace Zaldaro.Analytics.GoogleAnalytics
{

    public class AnalyticsManagerFactory
    {
        public AnalyticsManagerFactory(string productName, string productVersion, bool useSsl, ExceptionStringFormatter exceptionFormatter, WpfAutoMeasurement autoMeasurement)
        {
        }

        public IAnalyticsManager CreateGoogleAnalyticsManager<TDimension>(string trackingId, IReadOnlyDictionary<string, int> metricMapping, double sampleRate) =>
            new GoogleAnalyticsManager(trackingId);
    }

    public class GoogleAnalyticsManager : RecordingAnalyticsManager
    {
        public GoogleAnalyticsManager(string trackingId) => TrackingId = trackingId;

        public string TrackingId { get; }
    }
}
