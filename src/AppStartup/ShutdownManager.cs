/*
 * Coordinates normal application shutdown and fatal crash handling. The constructor stores the
 * injected services, then immediately hooks handlers for UI dispatcher exceptions, AppDomain
 * exceptions and unobserved task exceptions. ShutDown starts license closing first, disposes the
 * scan monitor, runs the cleanup action batch, disposes the message bus client and restart
 * manager, and shuts down the embedded browser. It then blocks until license closing finishes. A
 * fatal exception is reported only while the fatal exception manager is not already crashing; when
 * the exception is terminating, telemetry and temp resources are released before the process is
 * killed.
 */
using Zaldaro.Controls.Wpf.CefSharp.WebBrowser;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Disk;
using Zaldaro.Utilities.Helpers;
using Zaldaro.Analysis.DataProviders.CaseGenerationStatus;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing;
using System;
using System.Diagnostics;
using System.Windows;
using Zaldaro.Logging;
using Zaldaro.Threading.Tasks;
using System.Threading.Tasks;

namespace Zaldaro.IEF.Examine.AppStartup
{
    internal partial class ShutdownManager : IShutdownManager
    {
        // ActionTrackers
        private ActionBatch _cleanupActionTracker;

        // Managers
        private FatalExceptionManager _fatalExceptionManager;
        private ITempFileManager _tempFileManager;
        private IMessageBusClient _dataAnalyticsMessageBusClient;
        private IScanGenerationMonitor _scanGenerationMonitor;
        private IExamineRestartManager _restartManager;
        private ITelemetryCapture _telemetryCapture;
        private ICaseContextDataProvider _caseContextDataProvider;
        private IExamineLicensingManager _examineLicensingManager;
        private ICancellationTokenSource _rootCancellationTokenSource;
        private ITelemetryTimeTrackerManager _timeTrackerManager;

        // Single Item Managers
        private ISingleItemCardsProvider<IVirtualArtifactHitItem> _artifactHitsExplorerSingleItemViewManager;
        private ISingleItemCardsProvider<IChatThreadViewModel> _chatThreadExplorerSingleItemViewManager;
        private ISingleItemCardsProvider<IFileSystemHitItem> _filesAndFolderExplorerSingleItemViewManager;
        private ISingleItemCardsProvider<IHitItem> _registryExplorerSingleItemViewManager;

        /// <summary>
        /// Handlers are attached as the constructor's last step, after every field is assigned, so
        /// a fatal report can read the case context and telemetry fields.
        /// </summary>
        public ShutdownManager(FatalExceptionManager fatalExceptionManager,
            ITempFileManager tempFileManager,
            IMessageBusClient dataAnalyticsMessageBusClient,
            IScanGenerationMonitor scanGenerationMonitor,
            IExamineRestartManager restartManager,
            ITelemetryCapture telemetryCapture,
            ICaseContextDataProvider caseContextDataProvider,
            IExamineLicensingManager examineLicensingManager,
            ICancellationTokenSource rootCancellationTokenSource,
            ITelemetryTimeTrackerManager timeTrackerManager,
            ISingleItemCardsProvider<IVirtualArtifactHitItem> artifactHitsExplorerSingleItemViewManager,
            ISingleItemCardsProvider<IChatThreadViewModel> chatThreadExplorerSingleItemViewManager,
            ISingleItemCardsProvider<IFileSystemHitItem> filesAndFolderExplorerSingleItemViewManager,
            ISingleItemCardsProvider<IHitItem> registryExplorerSingleItemViewManager)
        {
            _fatalExceptionManager = fatalExceptionManager;
            _tempFileManager = tempFileManager;
            _dataAnalyticsMessageBusClient = dataAnalyticsMessageBusClient;
            _scanGenerationMonitor = scanGenerationMonitor;
            _restartManager = restartManager;
            _telemetryCapture = telemetryCapture;
            _caseContextDataProvider = caseContextDataProvider;
            _examineLicensingManager = examineLicensingManager;
            _rootCancellationTokenSource = rootCancellationTokenSource;
            _timeTrackerManager = timeTrackerManager;
            _artifactHitsExplorerSingleItemViewManager = artifactHitsExplorerSingleItemViewManager;
            _chatThreadExplorerSingleItemViewManager = chatThreadExplorerSingleItemViewManager;
            _filesAndFolderExplorerSingleItemViewManager = filesAndFolderExplorerSingleItemViewManager;
            _registryExplorerSingleItemViewManager = registryExplorerSingleItemViewManager;

            SetupFatalExceptionHandlers();
        }

        public void Initialize()
        {
            // This needs to run in order to cleanup the ActionTracker on shutdown
            SetupShutdownActions();
        }

        public void ShutDown()
        {
            // Start closing the license first; it is only waited on at the very end.
            var closeLicenseTask = _examineLicensingManager?.HandleExamineClosing() ?? Task.CompletedTask;

            // Make IScanGenerationMonitor cleanup
            _scanGenerationMonitor?.Dispose();

            // Unlike the services around it, this call has no null guard, so the action batch must
            // already be set up through Initialize before ShutDown runs.
            _cleanupActionTracker.Invoke();

            // Shutdown Analytics Message Bus Client
            _dataAnalyticsMessageBusClient?.Dispose();

            // Each disposal uses ?., so a service that was injected as null is simply skipped.
            _restartManager?.Dispose();

            // Shutdown CefSharp
            WebBrowserLoader.ShutdownCefSharp(true);

            // Cleanup and wait for listed tasks to finish.
            Task.WaitAll(closeLicenseTask);
        }

        /// <summary>
        /// Reads System.Windows.Application.Current, so this manager must be constructed while a
        /// WPF Application exists.
        /// </summary>
        private void SetupFatalExceptionHandlers()
        {
            // Handle any UI exceptions that make it here
            System.Windows.Application.Current.DispatcherUnhandledException += (s, de) =>
            {
                // Marking the exception handled suppresses WPF's default handling. Passing true
                // for isTerminating then leads to cleanup and a process kill.
                de.Handled = true;
                ReportFatalException(de.Exception, true); // Always terminate on UI thread exceptions
            };

            // Handle any non-UI exceptions that make it here (This handles Unhandled exception and (Async + await), Async + void) Exceptions):
            AppDomain.CurrentDomain.UnhandledException += (s, de) =>
            {
                // If ExceptionObject is not an Exception, the as cast yields null and null is
                // reported. The runtime's IsTerminating flag decides whether cleanup and the kill
                // follow.
                ReportFatalException(de.ExceptionObject as Exception, de.IsTerminating);
            };

            // This handles all Async + await exceptions
            TaskScheduler.UnobservedTaskException += (s, de) =>
            {
                // SetObserved stops the runtime from escalating the exception; such faults are
                // logged as warnings and never go through the fatal report.
                de.SetObserved();
                Logger.Warn("Unobserved task exception", de.Exception);
            };

            BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailure = BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailureOptions.Reset;
        }

        /// <summary>
        /// Swallows and logs any disposal error at debug level, so the cleanup steps after it still
        /// run.
        /// </summary>
        private void DisposeTimeTrackerManager()
        {
            try
            {
                _timeTrackerManager?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to dispose time tracker manager", ex);
            }
        }

        private void EndTelemetryCapture()
        {
            try
            {
                if (_telemetryCapture != null)
                {
                    _telemetryCapture.SetCapture(false);
                    _telemetryCapture.FinishTelemetry();
                    // Clearing the field makes any later call do nothing.
                    _telemetryCapture = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to end telemetry capture", ex);
            }
        }

        /// <summary>
        /// Errors are logged, not rethrown, so the process kill that follows still happens.
        /// </summary>
        private void DisposeTempFileManager()
        {
            try
            {
                _tempFileManager?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to dispose temp file manager", ex);
            }
        }

        private void ReportFatalException(Exception exception, bool isTerminating)
        {
            // If the manager is already crashing, the exception is ignored entirely: no browser
            // shutdown, no report and no kill.
            if (!_fatalExceptionManager.IsCrashing)
            {
                // We might need to shutdown CEFSharp
                try
                {
                    // Errors from stopping the browser are discarded so that the report below
                    // still runs.
                    WebBrowserLoader.ShutdownCefSharp(true);
                }
                catch (Exception)
                {
                }

                // Handle any telemetry and report the incident to the end user
                Guid caseId = Guid.Empty;
                // The case id stays Guid.Empty when there is no provider or no case context.
                if(null != _caseContextDataProvider?.CaseContext)
                {
                    caseId = _caseContextDataProvider.CaseContext.CaseInfo.CaseInfoId;
                }
                _fatalExceptionManager.HandleFatalException(exception, System.Windows.Application.Current.Dispatcher, isTerminating, caseId);

                // Cleanup runs in a fixed order: time tracker, then telemetry, then temp files,
                // then Kill. Kill ends the process at once, so the ShutDown sequence does not run
                // on this path.
                if (isTerminating)
                {
                    DisposeTimeTrackerManager();
                    EndTelemetryCapture();
                    DisposeTempFileManager();

                    // Request that the app close
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
    }
}
