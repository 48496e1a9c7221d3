/*
 * Holds the services used for telemetry: the capture, the message bus, the artifact group map, two
 * product-aware analytics managers, the mode provider, machine statistics and the licensing
 * manager. All of them arrive through the constructor. The class is partial. PublishEvent sends an
 * event on the message bus with this bootstrapper as the sender.
 */
using System;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.Analytics;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;
using Zaldaro.Artifacts.Api.Loader;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Ensures all telemetry subscribers work.
    /// </summary>
    internal partial class TelemetryBootstrapper : IBootstrapper
    {
        private readonly ITelemetryCapture _telemetryCapture;
        private readonly IMessageBus _messageBus;
        private readonly IArtifactGroupMap _artifactGroupMap;
        /// <summary>
        /// Both analytics managers share the IProductAwareAnalyticsManager type. Only their
        /// parameter position in the constructor tells them apart, so a registration that swaps the
        /// arguments would swap the two fields without any error.
        /// </summary>
        private readonly IProductAwareAnalyticsManager _gainsightAnalyticsManager;
        private readonly IProductAwareAnalyticsManager _applicationInsightsAnalyticsManager;
        private readonly IAxiomModeProvider _axiomModeProvider;
        private readonly IMachineStatsTelemetry _machineStats;
        private readonly IExamineLicensingManager _examineLicensingManager;

        public TelemetryBootstrapper(
            ITelemetryCapture telemetryCapture,
            IMessageBus messageBus,
            IArtifactGroupMap artifactGroupMap,
            IProductAwareAnalyticsManager gainsightAnalyticsManager,
            IProductAwareAnalyticsManager applicationInsightsAnalyticsManager,
            IAxiomModeProvider axiomModeProvider,
            IMachineStatsTelemetry machineStats,
            IExamineLicensingManager examineLicensingManager)
        {
            _telemetryCapture = telemetryCapture;
            _messageBus = messageBus;
            _artifactGroupMap = artifactGroupMap;
            _gainsightAnalyticsManager = gainsightAnalyticsManager;
            _applicationInsightsAnalyticsManager = applicationInsightsAnalyticsManager;
            _axiomModeProvider = axiomModeProvider;
            _machineStats = machineStats;
            _examineLicensingManager = examineLicensingManager;
        }

        private void PublishEvent(EventArgs eventArgs)
        {
            // The dynamic cast makes the call bind at run time to the event's actual class. If
            // Publish is generic, its type argument is inferred as the concrete event type rather
            // than EventArgs.
            _messageBus.Publish(this, (dynamic)eventArgs);
        }
    }
}
