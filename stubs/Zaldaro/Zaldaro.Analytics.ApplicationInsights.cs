// Stand-in for the Zaldaro Application Insights tracker: it sends nothing, the manager keeps the reports in memory.
using System;

namespace Zaldaro.Analytics.ApplicationInsights
{

    public interface IApplicationInsightsManager : IAnalyticsManager, IDisposable
    {
    }

    public interface IApplicationInsightsManagerFactory
    {
        IApplicationInsightsManager Create(string connectionString);
    }

    public class ApplicationInsightsManagerFactory : IApplicationInsightsManagerFactory
    {
        public ApplicationInsightsManagerFactory(string sessionId, string productName, string productVersion)
        {
        }

        public IApplicationInsightsManager Create(string connectionString) => new ApplicationInsightsManager(connectionString);
    }

    public class ApplicationInsightsManager : RecordingAnalyticsManager, IApplicationInsightsManager
    {
        public ApplicationInsightsManager(string connectionString) => ConnectionString = connectionString;

        public string ConnectionString { get; }

        public void Dispose() => StopTracking();
    }
}
