/*
 * Adapts an Application Insights manager to the product-aware analytics interface. Tracking
 * control, exception reporting and disposal pass through to a manager created from the connection
 * string, while activity and screen-view reports are discarded. Exception statistics gain a
 * product-mode entry whenever ProductMode is non-empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zaldaro.Analytics;
using Zaldaro.Analytics.ApplicationInsights;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.Contracts;

namespace Zaldaro.IEF.Examine.Telemetry.Wrappers
{
    /// <summary>
    /// ApplicationInsightsManagerWrapper adds additional metadata to calls where needed.
    /// </summary>
    /// <remarks>
    /// Most of this nonsense is historical driven and the way the existing telemetry system works. Eventually migrating might allow for some nicer improvements.
    /// </remarks>
    public sealed class ApplicationInsightsManagerWrapper : IProductAwareAnalyticsManager
    {
        public const string PRODUCT_MODE_KEY = "ProductMode";

        private readonly IApplicationInsightsManager _wrappedManager;

        /// <summary>
        /// Both arguments are checked before the factory runs. The created manager is disposed when
        /// this wrapper is disposed.
        /// </summary>
        public ApplicationInsightsManagerWrapper(IApplicationInsightsManagerFactory applicationInsightsManagerFactory,  string applicationInsightsConnectionString)
        {
            Contract.RequireNotNull(applicationInsightsManagerFactory, nameof(applicationInsightsManagerFactory));
            Contract.RequireNotNullOrEmpty(applicationInsightsConnectionString, nameof(applicationInsightsConnectionString));
            _wrappedManager = applicationInsightsManagerFactory.Create(applicationInsightsConnectionString);
        }

        public bool IsTracking => _wrappedManager.IsTracking;

        /// <summary>
        /// ProductMode is read at each exception report, so setting it affects only later reports.
        /// </summary>
        public string ProductMode { get; set; }
        public void StartTracking()
        {
            _wrappedManager.StartTracking();
        }

        public void StopTracking()
        {
            _wrappedManager.StopTracking();
        }

        public void FinishTracking()
        {
            _wrappedManager.FinishTracking();
        }

        /// <summary>
        /// Passes null statistics. DecorateStatistics then returns null, or a new set holding only
        /// the product mode.
        /// </summary>
        public void ReportException(Exception exception, bool fatal)
        {
            ReportException(exception, fatal, null);
        }

        public void ReportException(Exception exception, bool fatal, IStatistics statistics)
        {
            _wrappedManager.ReportException(exception, fatal, DecorateStatistics(statistics));
        }

        /// <summary>
        /// This method does nothing.
        /// </summary>
        public void ReportActivity(IActivity activity, IStatistics statistics)
        {
        }

        /// <summary>
        /// This method does nothing.
        /// </summary>
        /// <param name="screenName"></param>
        public void ReportScreenView(string screenName)
        {
        }

        public void Dispose()
        {
            _wrappedManager.Dispose();
        }

        /// <summary>
        /// When ProductMode is null or empty, the original object passes through unchanged, even if
        /// it is null. Otherwise a new Statistics gets a copy of every original key, and then
        /// ProductMode is assigned last under "ProductMode". Original {A:1} with mode X gives {A:1,
        /// ProductMode:X}. The caller's object is only read.
        /// </summary>
        private IStatistics DecorateStatistics(IStatistics original)
        {
            if (string.IsNullOrEmpty(ProductMode))
            {
                return original;
            }

            var newStatistics = new Statistics();

            if (original != null)
            {
                foreach (var key in original.Keys)
                {
                    newStatistics[key] = original[key];
                }
            }

            newStatistics[PRODUCT_MODE_KEY] = ProductMode;

            return newStatistics;
        }
    }
}
