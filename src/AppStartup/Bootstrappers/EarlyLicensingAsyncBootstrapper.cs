/*
 * Opens the license sources asynchronously and hands the returned license metadata to telemetry
 * capture, so telemetry holds licensing details after this startup step.
 */
using System.Threading.Tasks;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Licensing.Interfaces;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class EarlyLicensingAsyncBootstrapper : IAsyncBootstrapper
    {
        private readonly IExamineLicensingManager _manager;
        private readonly ITelemetryCapture _telemetryCapture;

        public EarlyLicensingAsyncBootstrapper(IExamineLicensingManager manager,
                                               ITelemetryCapture telemetryCapture)
        {
            _manager = manager;
            _telemetryCapture = telemetryCapture;
        }

        public async Task BootstrapAsync()
        {
            var licenseMetadatas = await _manager.OpenLicenseSources();
            // Runs only after OpenLicenseSources completes. If that call throws, the exception
            // propagates out of BootstrapAsync and telemetry is not updated.
            _telemetryCapture.UpdateLicensingMetadata(licenseMetadatas);
        }
    }
}
