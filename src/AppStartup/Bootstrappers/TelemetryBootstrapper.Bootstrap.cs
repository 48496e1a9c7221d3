using System;
using Zaldaro.Logging;
using Zaldaro.Messaging.Events;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    internal partial class TelemetryBootstrapper
    {
        /// <summary>
        /// Hands the capture the artifact group lookup, gives the analytics managers the product
        /// mode, reports the licence opt-in and sends the machine stats once. A step that fails is
        /// reported as a non-terminating exception and the next step still runs, so this never
        /// throws.
        /// </summary>
        public void Bootstrap()
        {
            Run(() => _telemetryCapture.SetupArtifactGroupLookup(_artifactGroupMap.GetArtifactGroupForName));
            Run(() =>
            {
                var productMode = _axiomModeProvider.GetAxiomMode().ToString();
                _gainsightAnalyticsManager.ProductMode = productMode;
                _applicationInsightsAnalyticsManager.ProductMode = productMode;
            });
            Run(() => _telemetryCapture.ReportOptInCustom(OptInFeatureManager.Check(_examineLicensingManager.ZaldaroLicenseManager)));
            Run(_machineStats.SendTelemetryInformation);
        }

        private void Run(Action step)
        {
            try
            {
                step();
            }
            catch (Exception e)
            {
                Logger.Warn("A telemetry start-up step failed", e);
                try
                {
                    PublishEvent(new ReportExceptionEventArgs { Ex = e, IsTerminating = false, UserId = Guid.Empty });
                }
                catch (Exception publishException)
                {
                    Logger.Debug("Unable to report the failed telemetry start-up step", publishException);
                }
            }
        }
    }
}
