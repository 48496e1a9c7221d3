using Zaldaro.Analytics.Engine.Client.Api;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Logging;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Class to bootstrap BA connection for Data Analytics features in Examine.
    /// </summary>
    public class DataAnalyticsBootstrapper : IBootstrapper
    {
        private readonly ILogger _logger;
        private readonly IDataAnalyticsDataFetcher _dataFetcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAnalyticsBootstrapper"/> class.
        /// </summary>
        /// <param name="logger">The Examine logger to be added to BA analytics environment.</param>
        /// <param name="dataFetcher">The DataAnalyticsDataFetcher singleton.</param>
        public DataAnalyticsBootstrapper(ILogger logger, IDataAnalyticsDataFetcher dataFetcher)
        {
            _logger = logger;
            _dataFetcher = dataFetcher;
        }

        ///<inheritDoc/>
        public void Bootstrap()
        {
            // The logger is set before Connect so the connection itself can log.
            AnalyticsEnvironment.SetLogger(_logger);

            _dataFetcher.Connect();
        }
    }
}
