using System;
using Zaldaro.Logging;
using Zaldaro.Utilities.Helpers;

namespace Zaldaro.IEF.Examine.AppStartup
{
    internal partial class ShutdownManager
    {
        /// <summary>
        /// The cleanup a normal exit runs once, in order: background work is cancelled first, then
        /// the explorers' single item views are released, then the same cleanups as the crash path
        /// (time tracker, telemetry, temp files). Each step logs and swallows its own failure.
        /// </summary>
        private void SetupShutdownActions()
        {
            _cleanupActionTracker = new ActionBatch(
                CancelRootCancellationTokenSource,
                DisposeSingleItemViewManagers,
                DisposeTimeTrackerManager,
                EndTelemetryCapture,
                DisposeTempFileManager);
        }

        private void CancelRootCancellationTokenSource()
        {
            try
            {
                _rootCancellationTokenSource?.Cancel();
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to cancel root cancellation token source", ex);
            }
        }

        private void DisposeSingleItemViewManagers()
        {
            foreach (IDisposable manager in new IDisposable[]
                     {
                         _artifactHitsExplorerSingleItemViewManager,
                         _chatThreadExplorerSingleItemViewManager,
                         _filesAndFolderExplorerSingleItemViewManager,
                         _registryExplorerSingleItemViewManager
                     })
            {
                try
                {
                    manager?.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.Debug("Failed to dispose single item view manager", ex);
                }
            }
        }
    }
}
