/*
 * Presents two product-aware analytics managers as one. Commands and reports are forwarded to both
 * managers in constructor order. IsTracking combines their states, and the ProductMode getter
 * reads only the first manager. The list is filled once in the constructor and is not changed
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;

using Zaldaro.Contracts;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed class ProductAwareAnlyticsManagerSingletonAdapter : IProductAwareAnalyticsManager
    {
        /// <summary>
        /// Holds exactly two managers; index 0 is the first constructor argument, and the
        /// ProductMode getter depends on that.
        /// </summary>
        readonly List<IProductAwareAnalyticsManager> _productAwareAnalyticsManagers = new List<IProductAwareAnalyticsManager>();

        public ProductAwareAnlyticsManagerSingletonAdapter(
            IProductAwareAnalyticsManager googleAnalyticsProductAwareAnalyticsManager,
            IProductAwareAnalyticsManager gainsightProductAwareAnalyticsManager)
        {
            Contract.RequireNotNull(googleAnalyticsProductAwareAnalyticsManager,
                nameof(googleAnalyticsProductAwareAnalyticsManager));
            Contract.RequireNotNull(gainsightProductAwareAnalyticsManager,
                nameof(gainsightProductAwareAnalyticsManager));

            _productAwareAnalyticsManagers.Add(googleAnalyticsProductAwareAnalyticsManager);
            _productAwareAnalyticsManagers.Add(gainsightProductAwareAnalyticsManager);
        }

        #region IAnalyticsManager members

        /// <summary>
        /// True if either manager is tracking; for example, one tracking and one stopped gives
        /// true.
        /// </summary>
        public bool IsTracking => _productAwareAnalyticsManagers.Any(x => x.IsTracking);

        #endregion
        #region IProductAwareAnalyticsManager members

        public string ProductMode
        {
            // Reads only the first manager. After the setter runs, both managers hold the same
            // value, but a value set directly on the second manager is not reflected here.
            get => _productAwareAnalyticsManagers[0].ProductMode;
            set
            {
                foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
                {
                    productAwareAnalyticsManager.ProductMode = value;
                }
            }
        }
        #endregion
        #region IExceptionReporter members

        /// <summary>
        /// Supplies a new empty Statistics so the delegating overload always gets a non-null
        /// instance.
        /// </summary>
        public void ReportException(Exception exception, bool fatal) =>
            ReportException(exception, fatal, new Statistics());

        public void ReportException(Exception exception, bool fatal, IStatistics statistics)
        {
            // A null argument is replaced here as well, and that single instance is then passed to
            // both managers.
            statistics ??= new Statistics();

            foreach (IProductAwareAnalyticsManager analyticsManager in _productAwareAnalyticsManagers)
            {
                analyticsManager.ReportException(exception, fatal, statistics);
            }
        }

        #endregion

        #region IAnalyticsManager members

        public void StartTracking()
        {
            // Managers are called in list order; an exception from the first propagates out of the
            // loop before the second is called, and the same holds for every forwarding method
            // below.
            foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
            {
                productAwareAnalyticsManager.StartTracking();
            }
        }

        public void StopTracking()
        {
            foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
            {
                productAwareAnalyticsManager.StopTracking();
            }
        }

        public void FinishTracking()
        {
            foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
            {
                productAwareAnalyticsManager.FinishTracking();
            }
        }

        public void ReportActivity(IActivity activity, IStatistics statistics)
        {
            foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
            {
                productAwareAnalyticsManager.ReportActivity(activity, statistics);
            }
        }

        public void ReportScreenView(string screenName)
        {
            foreach (IProductAwareAnalyticsManager productAwareAnalyticsManager in _productAwareAnalyticsManagers)
            {
                productAwareAnalyticsManager.ReportScreenView(screenName);
            }
        }

        #endregion
    }
}
