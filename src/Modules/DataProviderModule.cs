/*
 * Registers data providers, fetchers and message-bus clients for the Examine views into an Autofac
 * container, and every registration in Load is a single shared instance. Many types are exposed
 * both under their own interface and as IMessageBusClient, so one object serves direct callers and
 * also anything that collects bus clients. The feature manager comes from a separate scope that
 * already exists, because the builder being loaded cannot resolve anything yet. Its IPC flag
 * decides whether a case monitor is registered and whether the case-generation status provider
 * gets one.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview;
using Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry;
using Zaldaro.Analysis.DataProviders.Comments;
using Zaldaro.Analysis.DataProviders.EvidenceInformation;
using Zaldaro.Analysis.DataProviders.EvidenceInformation.Factories;
using Zaldaro.Analysis.DataProviders.Source;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Analysis.DataProviders.Tags;
using Zaldaro.Features;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Dashboard;
using Zaldaro.ViewModels.Dashboard.Providers;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.StatusBar.CaseGenerationStatus;
using Zaldaro.ViewModels.UnitsOfMeasure;
using System.Diagnostics;
using System.Windows.Input;
using TelemetryHelpers = Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class DataProviderModule : global::Autofac.Module
    {
        /// <summary>
        /// This scope exists before this module loads, and Load only uses it to read the feature
        /// manager.
        /// </summary>
        private readonly ILifetimeScope _initialScope;

        public DataProviderModule(ILifetimeScope initialScope)
        {
            _initialScope = initialScope;
        }

        protected override void Load(ContainerBuilder builder)
        {
            // The flag read through this instance decides which registrations exist at all. It is
            // read again inside the CaseGenerationStatusProvider parameter rule when that provider
            // is first built.
            var featureManager = _initialScope.Resolve<IFeatureManager>();

            // The file system may have artifacts that need to get search hits so we make sure this is a singleton for requests from different sources.
            builder
                .RegisterType<VirtualArtifactHitItemsProvider>()
                .As<IVirtualArtifactHitItemsProvider>()
                .As<IMessageBusClient>()
                .SingleInstance();
            // Chaining two As calls makes one singleton both the ICurrentExplorerProvider and one
            // of the IMessageBusClient services. State it builds from bus messages is therefore
            // what direct callers see.
            builder.RegisterType<CurrentExplorerProvider>().As<ICurrentExplorerProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<FragmentAttachmentFactory>().As<IFragmentAttachmentFactory>().SingleInstance();
            builder.RegisterType<HitDataPackageFetcher>().As<IHitDataPackageFetcher>().SingleInstance();
            builder.RegisterType<VirtualArtifactDataFetcher>().As<IVirtualArtifactDataFetcher>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<EvidenceInformationFactory>().As<IEvidenceInformationFactory>().SingleInstance();
            builder.RegisterType<EvidenceDetailsMessageBusClient>().As<IEvidenceDetailsProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<TopArtifactCategoriesProvider>().As<ITopArtifactCategoriesProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<JobTypeRunningStateProvider>().As<IJobTypeRunningStateProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<SourceEvidenceTagCountsProvider>().As<ISourceEvidenceTagCountsProvider>().SingleInstance();
            builder.RegisterType<SourceEvidenceCommentCountsProvider>().As<ISourceEvidenceCommentCountsProvider>().SingleInstance();
            builder.RegisterType<SourceEvidenceTagAndCommentCountsProvider>().As<ISourceEvidenceTagAndCommentCountsProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<SourceEvidenceKeywordListMatchCountsProvider>().As<ISourceEvidenceKeywordListMatchCountsProvider>().As<IMessageBusClient>().SingleInstance();
            // These registrations use only IMessageBusClient, so they are reachable only through
            // that service, such as when all IMessageBusClient registrations are resolved
            // together.
            builder.RegisterType<SourceDetailsMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<FragmentValueDataProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<HitMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<EvidenceNumberDataFetcher>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<InstalledAppIconProvider>().As<IInstalledAppIconProvider>().SingleInstance();
            // A constructor parameter of type IInstalledAppItemsTranslator gets a new
            // LegacyInstalledAppItemsTranslator instead of a container resolve. Resolving that
            // interface from the container would lead back to this same registration.
            builder
                .RegisterType<InstalledAppItemsTranslator>()
                .As<IInstalledAppItemsTranslator>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInstalledAppItemsTranslator), (_, __) => new LegacyInstalledAppItemsTranslator())
                .SingleInstance();
            builder.RegisterType<DevicePreviewOptionsProvider>().As<IDevicePreviewOptionsProvider>().SingleInstance();
            builder.RegisterType<DisplayItemFilterProvider>().As<IDisplayItemFilterProvider>().SingleInstance();
            builder.RegisterType<DisplayItemProvider>().As<IDisplayItemProvider>().SingleInstance();
            builder.RegisterType<DevicePreviewTelemetryHelper>().As<TelemetryHelpers.IDevicePreviewTelemetryHelper>().As<IMessageBusClient>().SingleInstance();
            // Any ICommand parameter receives the command registered under the key
            // ShowMobileViewMoreInformationCommandKey. That key must exist in the container, or
            // building the provider fails.
            builder
                .RegisterType<DevicePreviewProvider>()
                .As<IDevicePreviewProvider>()
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("ShowMobileViewMoreInformationCommandKey"))
                .SingleInstance();

            // ICaseMonitor is registered only while the IPC flag is on.
            if (featureManager[ExamineFeatureFlags.FEATURE_IPC].Enabled)
            {
                builder.Register(c =>
                                 {
                                     string id;
                                     // The Process object is disposed once its name and id are
                                     // read. The id has the form "name - pid", for example "MyApp
                                     // - 4120".
                                     using (var process = Process.GetCurrentProcess())
                                         id = $"{process.ProcessName} - {process.Id}";
                                     return new CaseMonitor(c.Resolve<Zaldaro.Logging.ILogger>(), id);
                                 })
                       .As<ICaseMonitor>()
                       .SingleInstance();
            }

            // When the flag is off, the ICaseMonitor parameter is set to null instead of being
            // resolved, because no ICaseMonitor registration exists in that case.
            builder
                .RegisterType<CaseGenerationStatusProvider>()
                .As<ICaseGenerationStatusProvider>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICaseMonitor), (_, ctx) => featureManager[ExamineFeatureFlags.FEATURE_IPC].Enabled ? ctx.Resolve<ICaseMonitor>() : null)
                .SingleInstance();
            // Any DistanceUnitOfMeasure parameter is fixed to Feet rather than resolved from the
            // container.
            builder
                .RegisterType<RouteDefaultSettingsProvider>()
                .As<IRouteDefaultSettingsProvider>()
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(DistanceUnitOfMeasure), (_, __) => DistanceUnitOfMeasure.Feet)
                .SingleInstance();
            builder.RegisterType<CasePathProvider>().As<ICasePathProvider>().SingleInstance();
        }
    }
}
