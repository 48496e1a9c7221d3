// Stand-in for the Zaldaro GA4 tracker: it sends nothing, the manager keeps the reports in memory.
namespace Zaldaro.Analytics.GoogleAnalytics4.Tracker
{
    public class GoogleAnalytics4SetupConfigurationPackage
    {
        public GoogleAnalytics4SetupConfigurationPackage(string userId, string sessionId, string productName, string productVersion)
        {
            UserId = userId;
            SessionId = sessionId;
        }

        public string UserId { get; }
        public string SessionId { get; }
    }

    public class GoogleAnalytics4ManagerFactory
    {
        private readonly GoogleAnalytics4SetupConfigurationPackage _setup;

        public GoogleAnalytics4ManagerFactory(GoogleAnalytics4SetupConfigurationPackage setup) => _setup = setup;

        public IProductAwareAnalyticsManager Create(string propertyId, string measurementId, string apiSecret) =>
            new GoogleAnalytics4Manager(measurementId, _setup);
    }

    public class GoogleAnalytics4Manager : RecordingAnalyticsManager
    {
        public GoogleAnalytics4Manager(string measurementId, GoogleAnalytics4SetupConfigurationPackage setup)
        {
            MeasurementId = measurementId;
            Setup = setup;
        }

        public string MeasurementId { get; }
        public GoogleAnalytics4SetupConfigurationPackage Setup { get; }
    }
}
