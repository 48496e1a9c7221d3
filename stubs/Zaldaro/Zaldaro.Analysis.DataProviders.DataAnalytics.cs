// Stand-in for Zaldaro.Analysis.DataProviders.DataAnalytics: the data analytics data fetcher.
namespace Zaldaro.Analysis.DataProviders.DataAnalytics
{
    public interface IDataAnalyticsDataFetcher
    {
        void Connect();
    }

    public class DataAnalyticsErrorEventArgs : System.EventArgs
    {
        public string ErrorMessage { get; set; }
        public Zaldaro.Analytics.Engine.Client.Api.AnalyticsException AnalyticsException { get; set; }
        public Zaldaro.Analytics.Statistics.Environment.IGpuDiagnostics GpuDiagnostics { get; set; }
    }
}
namespace Zaldaro.Analysis.DataProviders.DataAnalytics
{
    public interface IAnalyticsTelemetryReporter { }
    public class AnalyticsTelemetryReporter : IAnalyticsTelemetryReporter { }

    public class DataAnalyticsMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
namespace Zaldaro.Analysis.DataProviders.DataAnalytics
{
    public interface IFindSimilarImageFileLoader { }
    public class FindSimilarImageFileLoader : IFindSimilarImageFileLoader { }
    public class DataAnalyticsDataFetcher : IDataAnalyticsDataFetcher
    {
        public DataAnalyticsDataFetcher(Zaldaro.Analytics.Engine.Client.Api.IAnalyticsClient analyticsClient, Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.ITypeIdFactory typeIdFactory, Zaldaro.Analysis.DataProviders.Cases.ICaseContextDataProvider caseContextDataProvider, IFindSimilarImageFileLoader fileLoader, bool disableAEServer) { }
        public void Connect() { }
    }
}
