// Stand-in for the Zaldaro Gainsight tracker: it sends nothing, the manager keeps the reports in memory.
namespace Zaldaro.Analytics.GainsightTracker
{
    public class GainsightAppConfiguration
    {
        public GainsightAppConfiguration(string userId, string sessionId, string productName, string productVersion)
        {
            UserId = userId;
            SessionId = sessionId;
        }

        public string UserId { get; }
        public string SessionId { get; }
    }

    public class GainsightManagerFactory
    {
        private readonly GainsightAppConfiguration _configuration;

        public GainsightManagerFactory(GainsightAppConfiguration configuration) => _configuration = configuration;

        public IProductAwareAnalyticsManager Create(string apiKey) => new GainsightManager(_configuration);
    }

    public class GainsightManager : RecordingAnalyticsManager
    {
        public GainsightManager(GainsightAppConfiguration configuration) => Configuration = configuration;

        public GainsightAppConfiguration Configuration { get; }
    }
}
