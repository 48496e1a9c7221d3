// Stand-in for Zaldaro.Analysis.DataProviders.CaseGenerationStatus: the event of a newly started scan.
using System;

namespace Zaldaro.Analysis.DataProviders.CaseGenerationStatus
{
    /// <summary>Published when a scan has started in the open case (the program's IScanGenerationMonitor is in src/).</summary>
    public class NewScanStartedEventArgs : EventArgs
    {
    }

    public class CaseClosingConfirmationService : ICaseClosingConfirmationService
    {
    }

    public class CaseGenerationTracker : ICaseGenerationTracker, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface ICaseClosingConfirmationService
    {
    }

    public interface ICaseGenerationTracker
    {
    }

    public class JsonCaseMetricsWriter : global::Zaldaro.Utilities.Timing.ITimerWriter<global::Zaldaro.Utilities.Timing.ISnapshot>
    {
    }
}
