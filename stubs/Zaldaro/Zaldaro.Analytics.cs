// Stand-in for the Zaldaro.Analytics library: the analytics managers; nothing is sent anywhere, a manager keeps what it is given in public lists.
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;

namespace Zaldaro.Analytics
{

    public interface IAnalyticsManager
    {
        bool IsTracking { get; }
        void StartTracking();
        void StopTracking();
        void FinishTracking();
        void ReportException(Exception exception, bool fatal);
        void ReportException(Exception exception, bool fatal, IStatistics statistics);
        void ReportActivity(IActivity activity, IStatistics statistics);
        void ReportScreenView(string screenName);
    }

    public interface IProductAwareAnalyticsManager : IAnalyticsManager
    {
        string ProductMode { get; set; }
    }

    /// <summary>Keeps, while tracking, every report in memory instead of sending it.</summary>
    public class RecordingAnalyticsManager : IProductAwareAnalyticsManager
    {
        public List<Tuple<IActivity, IStatistics>> Activities { get; } = new List<Tuple<IActivity, IStatistics>>();
        public List<Tuple<Exception, bool, IStatistics>> Exceptions { get; } = new List<Tuple<Exception, bool, IStatistics>>();
        public List<string> ScreenViews { get; } = new List<string>();
        public int FinishCount { get; private set; }
        public bool IsTracking { get; private set; }
        public string ProductMode { get; set; }

        public void StartTracking() => IsTracking = true;
        public void StopTracking() => IsTracking = false;
        public void FinishTracking() => FinishCount++;
        public void ReportException(Exception exception, bool fatal) => ReportException(exception, fatal, null);

        public void ReportException(Exception exception, bool fatal, IStatistics statistics)
        {
            lock (Exceptions) if (IsTracking) Exceptions.Add(Tuple.Create(exception, fatal, statistics));
        }

        public void ReportActivity(IActivity activity, IStatistics statistics)
        {
            lock (Activities) if (IsTracking) Activities.Add(Tuple.Create(activity, statistics));
        }

        public void ReportScreenView(string screenName)
        {
            lock (ScreenViews) if (IsTracking) ScreenViews.Add(screenName);
        }
    }

    /// <summary>Hands every call on to each of its managers.</summary>
    public class MultiAnalyticsManager : IAnalyticsManager
    {
        private readonly IAnalyticsManager[] _managers;

        public MultiAnalyticsManager(IEnumerable<IAnalyticsManager> managers) => _managers = managers.ToArray();

        public bool IsTracking => _managers.Any(m => m.IsTracking);
        public void StartTracking() { foreach (var m in _managers) m.StartTracking(); }
        public void StopTracking() { foreach (var m in _managers) m.StopTracking(); }
        public void FinishTracking() { foreach (var m in _managers) m.FinishTracking(); }
        public void ReportException(Exception exception, bool fatal) { foreach (var m in _managers) m.ReportException(exception, fatal); }
        public void ReportException(Exception exception, bool fatal, IStatistics statistics) { foreach (var m in _managers) m.ReportException(exception, fatal, statistics); }
        public void ReportActivity(IActivity activity, IStatistics statistics) { foreach (var m in _managers) m.ReportActivity(activity, statistics); }
        public void ReportScreenView(string screenName) { foreach (var m in _managers) m.ReportScreenView(screenName); }
    }
}
namespace Zaldaro.Analytics
{
    public class NullHashSetsTelemetry : Zaldaro.Integrations.HashSetsManager.IHashSetTelemetry { }
}
namespace Zaldaro.Analytics
{
    public class AnalyticsSettings : Zaldaro.Analytics.Settings.Interfaces.IAnalyticsSettings
    {
        public string ServerLogFolderPath { get; set; }
    }
}
