/*
 * Watches a case for newly created scans and announces them on the message bus. The constructor
 * subscribes to scan-created events, and each such event restarts monitoring, which records the
 * current scan count and starts a 30-second timer. Each tick queries the scans again and publishes
 * NewScanStartedEventArgs when the count has grown. Dispose unsubscribes and stops the timer.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zaldaro.Analysis.DataProviders.CaseGenerationStatus;
using Zaldaro.Contracts;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.Manager;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine
{
    public sealed class ScanGenerationMonitor : IScanGenerationMonitor, IMessageBusClient
    {
        readonly ICaseQuerier _caseQuerier;
        readonly IMessageBus _messageBus;
        /// <summary>
        /// Holds the last scan count seen; a tick publishes only when the queried count exceeds it.
        /// </summary>
        int _scanMonitorCount;
        Timer _scanGenerationMonitorTimer;

        public ScanGenerationMonitor(ICaseQuerier caseQuerier, IMessageBus messageBus)
        {
            Contract.RequireNotNull(caseQuerier, nameof(caseQuerier));
            Contract.RequireNotNull(messageBus, nameof(messageBus));

            _caseQuerier = caseQuerier;
            _messageBus = messageBus;
            SubscribeToEvents(_messageBus);
        }

        #region IDisposable members

        /// <summary>
        /// Unsubscribes and stops a running timer.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeFromEvents(_messageBus);
            _scanGenerationMonitorTimer?.Dispose();
        }

        #endregion
        #region IMessageBusClient members

        public void SubscribeToEvents(IMessageBus messageBus) =>
            messageBus.Subscribe<KPPUserScanCreatedEventArgs>(StartScanGenerationMonitoringExecution);

        public void UnsubscribeFromEvents(IMessageBus messageBus) =>
            messageBus.Unsubscribe<KPPUserScanCreatedEventArgs>(StartScanGenerationMonitoringExecution);

        #endregion

        public async Task StartScanGenerationMonitoring()
        {
            // Stops any earlier timer first, so repeated scan-created events never leave two
            // timers ticking against the same count.
            _scanGenerationMonitorTimer?.Dispose();

            IContextResult<System.Collections.Generic.IEnumerable<Zaldaro.Axiom.Model.Case.Api.Scan.IScan>> scansForCase =
                await _caseQuerier.TryQuery(
                    (manager, cancelToken) => manager.Scan.GetScansForCase(_caseQuerier.CaseContext.CaseInfo));
            // If the query yields null or does not complete, no new timer starts, so monitoring
            // stays stopped until the next scan-created event.
            if (scansForCase != null && scansForCase.Completed)
            {
                _scanMonitorCount = scansForCase.Value.Count();
                // The first tick comes 30 seconds after start and then every 30 seconds; ticks run
                // on thread-pool threads.
                _scanGenerationMonitorTimer = new Timer(ScanGenerationMonitorTick, null, System.TimeSpan.FromSeconds(30), System.TimeSpan.FromSeconds(30));
            }
        }

        async void StartScanGenerationMonitoringExecution(object sender, KPPUserScanCreatedEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
        {
            await StartScanGenerationMonitoring();
        }

        async void ScanGenerationMonitorTick(object state)
        {
            if (_caseQuerier.CaseContext != null)
            {
                IContextResult<System.Collections.Generic.IEnumerable<Zaldaro.Axiom.Model.Case.Api.Scan.IScan>> scansForCase =
                await _caseQuerier.TryQuery(
                    (manager, cancelToken) => manager.Scan.GetScansForCase(_caseQuerier.CaseContext.CaseInfo));
                // For example, with a baseline of 3 and a query returning 5, the baseline becomes
                // 5 and one event is published, not two.
                if (scansForCase.Completed && scansForCase.Value.Count() > _scanMonitorCount)
                {
                    _scanMonitorCount = scansForCase.Value.Count();
                    _messageBus.Publish(this, new NewScanStartedEventArgs());
                }
            }
        }
    }
}
