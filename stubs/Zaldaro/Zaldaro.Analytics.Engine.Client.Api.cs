// Stand-in for Zaldaro.Analytics.Engine.Client.Api: the data analytics client's environment.
using Zaldaro.Logging;

namespace Zaldaro.Analytics.Engine.Client.Api
{
    public static class AnalyticsEnvironment
    {
        public static ILogger Logger { get; private set; }

        public static void SetLogger(ILogger logger) => Logger = logger;
    }

    public class AnalyticsException : System.Exception
    {
        public int Code { get; set; }
    }
}
namespace Zaldaro.Analytics.Engine.Client.Api
{
    public interface IConnectionSettings { }
    public class ConnectionSettings : IConnectionSettings { }
    public interface IAnalyticsClient { }
    public interface IAnalyticsClientFactory
    {
        IAnalyticsClient CreateInstance(Zaldaro.Analytics.Settings.Interfaces.IAnalyticsSettings analyticsSettings, IConnectionSettings connectionSettings);
    }
    public class AnalyticsClientFactory : IAnalyticsClientFactory
    {
        public IAnalyticsClient CreateInstance(Zaldaro.Analytics.Settings.Interfaces.IAnalyticsSettings analyticsSettings, IConnectionSettings connectionSettings) => new Client();

        /// <summary>Connects to nothing.</summary>
        private sealed class Client : IAnalyticsClient { }
    }
}
