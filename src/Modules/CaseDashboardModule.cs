/*
 * Registers the case dashboard's view models, widget factories and supporting services with an
 * Autofac container builder, and picks one of two dashboard layouts while doing so. Load first
 * registers the case-overview and cloud-lead widget factories. It then reads a feature flag
 * through the initial lifetime scope. When cloud insights are on, it adds the evidence-overview
 * factories and the CaseDashboard navigation, view and explorer models; otherwise it adds the
 * basic Dashboard trio. Both trios use the same dashboard keys, so only one exists in a built
 * container. Every registration is SingleInstance, and many supply constructor arguments through
 * WithParameter predicates that match by parameter type, and sometimes by name, to values resolved
 * by key at activation.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.Snapshots;
using Zaldaro.Features;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Model.Case.Snapshots;
using Zaldaro.Utilities.Helpers;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Copilot.Widget;
using Zaldaro.ViewModels.Dashboard;
using Zaldaro.ViewModels.Dashboard.CaseDashboardItems;
using Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights;
using Zaldaro.ViewModels.Dashboard.Export;
using Zaldaro.ViewModels.Dashboard.Factories;
using Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories;
using Zaldaro.ViewModels.Dashboard.Snapshots;
using Zaldaro.ViewModels.Dashboard.Widgets;
using Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets;
using Zaldaro.ViewModels.Dashboard.Widgets.MediaCategorization;
using Zaldaro.ViewModels.Dashboard.Widgets.Profiles;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.FilterOption;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Integrations.Oslo.Widget;
using Zaldaro.ViewModels.Integrations.ReviewOnline.Widget;
using Zaldaro.ViewModels.Keywords;
using Zaldaro.ViewModels.Keywords.ManageKeywords;
using Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.Settings;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.Io.Files;
using Zaldaro.Copilot.ViewModels;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Autofac calls Load once while the container is built, so every flag and constructor argument
    /// read here fixes the registrations for the container's whole life. A flag changed later has
    /// no effect until a new container is built with a new module instance.
    /// </summary>
    public class CaseDashboardModule : Module
    {
        /// <summary>
        /// Public because the same key both registers the dropdown created from
        /// IViewDropDownFactory and resolves it for whichever explorer view model this module
        /// registers. Changing the string changes both sides together.
        /// </summary>
        public const string MultiItemViewChangeDashboardKey = "MultiItemViewChangeDashboardKey";
        /// <summary>
        /// Passed unchanged to the NetworkHelper constructor that CloudArtifactLinkDataFactory
        /// receives. Its unit is whatever NetworkHelper defines.
        /// </summary>
        private const int NETWORK_TIMEOUT = 200;
        /// <summary>
        /// Used only to resolve IFeatureManager during Load and LoadWidgetFactories. The container
        /// being built cannot serve resolves yet, so flags must come from a scope that already
        /// exists.
        /// </summary>
        private readonly ILifetimeScope _initialScope;
        /// <summary>
        /// Gates the CPS and media-categorization factories in LoadWidgetFactories, and the
        /// media-categorization factory in LoadEvidenceOverviewWidgetFactories.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;
        /// <summary>
        /// When true, the Oslo, ReviewOnline and Copilot case-overview factories are left out,
        /// whatever their feature flags say.
        /// </summary>
        private readonly bool _isPortableCase;

        /// <summary>
        /// The module only stores these values. Nothing is resolved until Load runs, so the scope
        /// must still be usable at that point.
        /// </summary>
        public CaseDashboardModule(ILifetimeScope initialScope, bool isLawEnforcementFeaturesEnabled, bool isPortableCase)
        {
            _initialScope = initialScope;
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
            _isPortableCase = isPortableCase;
        }

        /// <summary>
        /// Registration order matters only in two ways. An IEnumerable resolve returns
        /// implementations in registration order, and a single resolve returns the last
        /// registration for a service. Dependencies themselves are resolved at activation time, so
        /// a registration may refer to services registered later.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // The case-overview factories are registered in both layouts. Only the
            // evidence-overview factories and the dashboard view models depend on the flag below.
            LoadWidgetFactories(builder);
            LoadCloudEvidenceWidgetsFactories(builder);

            var featureManager = _initialScope.Resolve<IFeatureManager>();

            // The two branches register the same three dashboard keys, INavigationViewOption,
            // IViewOption and IExplorerViewModel. Calling both would leave two registrations per
            // key, and a single keyed resolve would then return the later one.
            if (featureManager[ExamineFeatureFlags.CASE_DASHBOARD_CLOUD_INSIGHTS_FEATURE].Enabled)
            {
                LoadEvidenceOverviewWidgetFactories(builder);
                LoadCloudEvidenceDashboardObjects(builder);
            }
            else
            {
                LoadBasicDashboard(builder);
            }

            // Each registration below is independent of the flag, so these services exist in both
            // layouts.
            builder
                .RegisterType<DashboardExportHelper>()
                .As<IDashboardExportHelper>()
                .SingleInstance();

            // One instance serves both IProfileWidgetController and IMessageBusClient, because
            // SingleInstance applies per registration rather than per exposed service. Anything
            // resolving all IMessageBusClient implementations receives this same controller.
            builder
                .RegisterType<ProfileWidgetController>()
                .As<IProfileWidgetController>()
                .As<IMessageBusClient>()
                .SingleInstance();

            // As with the profile controller, one shared instance backs both the widget-controller
            // interface and IMessageBusClient.
            builder
                .RegisterType<McatWidgetController>()
                .As<IMcatWidgetController>()
                .As<IMessageBusClient>()
                .SingleInstance();

            // The INetworkHelper argument is built here rather than resolved, so no INetworkHelper
            // registration is needed. Because of SingleInstance, the lambda runs once and the
            // factory keeps that one helper.
            builder
                .RegisterType<CloudArtifactLinkDataFactory>()
                .As<ICloudArtifactLinkDataFactory>()
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(INetworkHelper), (_, __) => new NetworkHelper(NETWORK_TIMEOUT))
                .SingleInstance();

            builder
                .RegisterType<CloudArtifactsDocumentationService>()
                .As<ICloudArtifactsDocumentationService>()
                .SingleInstance();

            // Receives the same artifact-explorer broker, filter bar and context updater as
            // EvidenceWidgetFactory, plus the same remove, rename and feature values. The two
            // ICommand predicates match by parameter name. A constructor parameter named neither
            // removeEvidenceCommand nor renameEvidenceCommand would be resolved from the container
            // as a plain ICommand.
            builder
                .RegisterType<EvidenceSourcesWidgetFactory>()
                .As<IEvidenceSourcesWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("removeEvidenceCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(JobsModule.JobTypeKeys.RemoveEvidenceJobKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("renameEvidenceCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RenameEvidenceCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("StandaloneExamineFeature"))
                .SingleInstance();

            // Registered once, outside the flag branches, so evidence-source widgets are available
            // in both dashboard layouts.
            builder
                .RegisterType<EvidenceSourcesDashboardWidgetProvider>()
                .As<IEvidenceSourcesDashboardWidgetProvider>()
                .SingleInstance();

            builder
                .RegisterType<EvidenceWidgetCache>()
                .As<IEvidenceWidgetCache>()
                .SingleInstance();


            // The dropdown starts with an empty ViewOption array. It is created by a lambda, so it
            // needs no constructor matching. SingleInstance makes the explorer view model and any
            // other consumer of this key share one dropdown.
            builder.Register(ctx => ctx.Resolve<IViewDropDownFactory>().Create(new ViewOption[0], "MultiItemViewChange"))
                .Keyed<IViewDropdownViewModel>(MultiItemViewChangeDashboardKey)
                .SingleInstance();

            // Carries the same three artifact-explorer dependencies as the widget factories.
            // Filters it builds therefore drive the artifact explorer's filter bar and context,
            // not the dashboard's.
            builder
                .RegisterType<FilterOnEvidenceCommandFactory>()
                .As<IFilterOnEvidenceCommandFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // Each of the four snapshot registrations exposes a single interface with no custom
            // parameters, so every constructor argument is resolved by type.
            builder
                .RegisterType<SnapshotSerializer>()
                .As<ISnapshotSerializer>()
                .SingleInstance();

            builder
                .RegisterType<SnapshotsProvider>()
                .As<ISnapshotsProvider>()
                .SingleInstance();

            builder
                .RegisterType<SnapshotDashboardWidgetFactory>()
                .As<ISnapshotDashboardWidgetFactory>()
                .SingleInstance();

            builder
                .RegisterType<SnapshotItemDashboardWidgetFactory>()
                .As<ISnapshotItemDashboardWidgetFactory>()
                .SingleInstance();
        }

        /// <summary>
        /// All three factories are registered under ICloudEvidenceLeadsWidgetFactory, so
        /// consumers have to resolve IEnumerable to get them all. A single resolve returns only
        /// CloudAccessMethodsWidgetFactory, because it is registered last.
        /// </summary>
        private void LoadCloudEvidenceWidgetsFactories(ContainerBuilder builder)
        {
            // Only this cloud-lead factory receives the artifact-explorer broker, filter bar and
            // context updater. The other two are registered with no parameter overrides, so their
            // constructors rely on plain type-based resolution.
            builder
                .RegisterType<CloudAccountDetailsWidgetFactory>()
                .As<ICloudEvidenceLeadsWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            builder
                .RegisterType<CloudPotentialArtifactsWidgetFactory>()
                .As<ICloudEvidenceLeadsWidgetFactory>()
                .SingleInstance();

            builder
                .RegisterType<CloudAccessMethodsWidgetFactory>()
                .As<ICloudEvidenceLeadsWidgetFactory>()
                .SingleInstance();
        }

        /// <summary>
        /// Every factory here is exposed as ICaseOverviewWidgetFactory. An IEnumerable resolve
        /// returns them in this order, minus any that the flags or the portable-case and
        /// law-enforcement settings leave out. For example, a portable case with law-enforcement
        /// features disabled gets neither Oslo, ReviewOnline, Copilot, CPS nor media
        /// categorization.
        /// </summary>
        private void LoadWidgetFactories(ContainerBuilder builder)
        {
            // Registered without any portable-case check, so this factory is present for
            // non-portable cases too.
            builder
                .RegisterType<PortableCaseGuideWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .SingleInstance();
            builder
                .RegisterType<CaseDetailsWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .SingleInstance();

            // This predicate tests only the type, so every ICommand constructor parameter of this
            // factory receives the scan-summary command.
            builder
                .RegisterType<CaseProcessingDetailsWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("ViewScanSummaryCommandKey"))
                .SingleInstance();

            // The export history service is resolved by its dashboard key rather than by type, so
            // another IExportHistoryService registration elsewhere does not reach this factory.
            // Any ICommand parameter gets the export-summary command.
            builder
                .RegisterType<ExportHistoryWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Export.Api.Services.IExportHistoryService), (_, ctx) => ctx.ResolveKeyed<Zaldaro.Export.Api.Services.IExportHistoryService>("DashboardExportServiceKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ExportSummary))
                .SingleInstance();

            // The flags are read from the initial scope's feature manager, the same way Load reads
            // the cloud-insights flag.
            var featureManager = _initialScope.Resolve<IFeatureManager>();
            if (featureManager[ExamineFeatureFlags.PROJECT_OSLO].Enabled && !_isPortableCase)
            {
                // Both ICommand parameters are told apart only by name. editConnectionCommand gets
                // the ISettingsCommand resolved by type, and uploadToOsloCommand gets the keyed
                // Oslo export command. Renaming either constructor parameter silently breaks the
                // match.
                builder
                    .RegisterType<OsloDashboardWidgetFactory>()
                    .As<ICaseOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("editConnectionCommand"), (_, ctx) => ctx.Resolve<ISettingsCommand>())
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("uploadToOsloCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ArtifactTypeOsloExport))
                    .SingleInstance();
            }

            if (featureManager[ExamineFeatureFlags.REVIEW_ONLINE].Enabled && !_isPortableCase)
            {
                // Needs both the ReviewOnline flag and a non-portable case, like the Oslo factory
                // above.
                builder
                    .RegisterType<ReviewOnlineDashboardWidgetFactory>()
                    .As<ICaseOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("uploadToReviewOnlineCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ArtifactTypeReview))
                    .SingleInstance();
            }

            // The same flag that GooseModule reads for the Copilot itself.
            if (featureManager[ExamineFeatureFlags.PROJECT_GOOSE].Enabled && !_isPortableCase)
            {
                // The options command is resolved with ResolveOptionalKeyed, so if nothing is
                // registered under that key the constructor receives null instead of activation
                // failing. No IArtifactContextUpdater override is given here, unlike the other
                // artifact-explorer factories.
                builder
                    .RegisterType<CopilotDashboardWidgetFactory>()
                    .As<ICaseOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICopilotOptionsCommand), (_, ctx) => ctx.ResolveOptionalKeyed<ICopilotOptionsCommand>(ModuleHelper.Explorer.Artifact))
                    .SingleInstance();
            }

            builder
                .RegisterType<CaseInformationWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .SingleInstance();

            // Carries the same parameter set as EvidenceSourcesWidgetFactory. The IFeature
            // argument is the keyed standalone feature, not the full-feature key used by the
            // navigation view models.
            builder
                .RegisterType<EvidenceWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("removeEvidenceCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(JobsModule.JobTypeKeys.RemoveEvidenceJobKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("renameEvidenceCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RenameEvidenceCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("StandaloneExamineFeature"))
                .SingleInstance();

            // Every int constructor parameter receives 6. The evidence-overview registration of
            // this same type passes 3 instead, and the two registrations produce separate
            // singleton instances. The Guid comes from IArtifactMetadataLookupHelper when this
            // factory is first activated.
            builder
                .RegisterType<TopArtifactCategoriesWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 6)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Guid), (_, ctx) => ctx.Resolve<IArtifactMetadataLookupHelper>().ArtifactGroupMap.AllEvidenceGroupId)
                .SingleInstance();

            // Each of the four ICommand parameters is matched by its exact constructor name to one
            // ViewTagsAndComments key. The same name-to-key mapping is repeated for the
            // evidence-source tags factory.
            builder
                .RegisterType<TagsAndCommentsWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactCommentsCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactComments))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemCommentsCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemComments))
                .SingleInstance();

            if (_isLawEnforcementFeaturesEnabled)
            {
                // Registered only with law-enforcement features. The CPS analysis command is
                // matched by name, alongside the artifact-tag and file-system-tag commands.
                builder
                    .RegisterType<CpsWidgetFactory>()
                    .As<ICaseOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runCpsAnalysisCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunCpsAnalysisCommandKey"))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                    .SingleInstance();
            }

            // Five ICommand parameters are matched by name. Two classifier commands use string
            // keys, and three view-tag commands use ViewTagsAndComments keys.
            builder
                .RegisterType<ZaldaroAIWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runChatClassifiersCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunChatClassifiersCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runPictureClassifiersCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunPictureClassifiersCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewMediaTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.MediaTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                .SingleInstance();

            // The translator parameter is declared as IHighlighterTranslator of a tuple but is
            // filled from the keyed IFilterOptionToHighlighterTranslator. The resolved object must
            // therefore be assignable to that generic interface, or constructor invocation fails.
            // Any ICommand parameter gets IImportKeywordsCommand.
            builder
                .RegisterType<KeywordMatchesWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterTranslator<Tuple<string, IEnumerable<IFilterOption>>>), (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IImportKeywordsCommand>())
                .SingleInstance();

            // One instance serves both case-overview and insights lookups. No int parameter is
            // supplied here, unlike this type's evidence-overview registration, which passes 8.
            builder
                .RegisterType<CloudPotentialLeadsWidgetFactory>()
                .As<ICaseOverviewWidgetFactory>()
                .As<ICaseDashboardInsightsWidgetFactory>()
                .SingleInstance();

            if (_isLawEnforcementFeaturesEnabled)
            {
                // Unlike the other factories, this one is wired to the media explorer. It uses the
                // no-build switch broker and the media filter bar, and it also receives the
                // command that builds the media explorer.
                builder
                    .RegisterType<MediaCategorizationWidgetFactory>()
                    .As<ICaseOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorerNoBuild))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("addProjectVicCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("AddProjectVicCommandKey"))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("buildMediaExplorerCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.MediaExplorer))
                    .SingleInstance();
            }

            // Any ICommand parameter gets IManageProfilesCommand resolved by type. The
            // artifact-explorer dependencies match those of the other artifact-linked factories.
            builder
               .RegisterType<ProfileWatchlistWidgetFactory>()
               .As<ICaseOverviewWidgetFactory>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IManageProfilesCommand>())
               .SingleInstance();

            // Registered after all the case-overview factories. Autofac resolves its dependencies
            // at activation, so the registration order here does not limit what it can receive.
            builder
                .RegisterType<CaseDashboardWidgetProvider>()
                .As<ICaseDashboardWidgetProvider>()
                .SingleInstance();
        }

        /// <summary>
        /// Called only when the cloud-insights flag is on. Each factory gets a distinct int, rising
        /// from 1 to 11 in registration order. When law-enforcement features are off, media
        /// categorization is skipped, so 10 is absent from the sequence.
        /// </summary>
        private void LoadEvidenceOverviewWidgetFactories(ContainerBuilder builder)
        {
            // The int predicate matches every int constructor parameter, so a factory with two int
            // parameters would receive 1 for both.
            builder
                .RegisterType<LockHomeScreenWallpaperWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 1)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            builder
                .RegisterType<EvidenceSourceDetailsWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 2)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // This is a second registration of TopArtifactCategoriesWidgetFactory, so
            // cloud-insights mode holds two separate singleton instances of it: this one with 3
            // and the case-overview one with 6.
            builder
                .RegisterType<TopArtifactCategoriesWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 3)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Guid), (_, ctx) => ctx.Resolve<IArtifactMetadataLookupHelper>().ArtifactGroupMap.AllEvidenceGroupId)
                .SingleInstance();

            // Uses the same four name-matched tag and comment commands as
            // TagsAndCommentsWidgetFactory, plus the int value 4.
            builder
                .RegisterType<EvidenceSourceTagsAndCommentsWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 4)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactCommentsCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactComments))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemCommentsCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemComments))
                .SingleInstance();

            builder
                .RegisterType<EvidenceSourceZaldaroAIWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 5)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runChatClassifiersCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunChatClassifiersCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runPictureClassifiersCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunPictureClassifiersCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewMediaTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.MediaTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                .SingleInstance();

            // Uses the same name-matched CPS and tag commands as CpsWidgetFactory, but its
            // registration sits outside any law-enforcement check.
            builder
                .RegisterType<EvidenceSourceCpsWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 6)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("runCpsAnalysisCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("RunCpsAnalysisCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewArtifactTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.ArtifactTag))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("viewFileSystemTagCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ViewTagsAndComments.FileSystemTag))
                .SingleInstance();

            // Mirrors the keyword-matches case-overview registration, including the translator
            // that must be assignable to the generic highlighter interface, and adds the int value
            // 7.
            builder
                .RegisterType<EvidenceSourceKeywordMatchesWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 7)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterTranslator<Tuple<string, IEnumerable<IFilterOption>>>), (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IImportKeywordsCommand>())
                .SingleInstance();

            // This separate registration gives a second instance of
            // CloudPotentialLeadsWidgetFactory, exposed only as IEvidenceOverviewWidgetFactory.
            builder
                .RegisterType<CloudPotentialLeadsWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 8)
                .SingleInstance();

            // Same dependencies as the case-overview profile watchlist registration, plus the int
            // value 9.
            builder
               .RegisterType<ProfileWatchlistWidgetFactory>()
               .As<IEvidenceOverviewWidgetFactory>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 9)
               .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IManageProfilesCommand>())
               .SingleInstance();

            if (_isLawEnforcementFeaturesEnabled)
            {
                // Like its case-overview counterpart, this factory depends on the law-enforcement
                // setting and is wired to the media explorer rather than the artifact explorer.
                builder
                    .RegisterType<MediaCategorizationWidgetFactory>()
                    .As<IEvidenceOverviewWidgetFactory>()
                    .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 10)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorerNoBuild))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("addProjectVicCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("AddProjectVicCommandKey"))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("buildMediaExplorerCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.MediaExplorer))
                    .SingleInstance();
            }

            // Last factory in the sequence, with 11. It uses the standard artifact-explorer
            // broker, filter bar and context updater.
            builder
                .RegisterType<DevicePreviewWidgetFactory>()
                .As<IEvidenceOverviewWidgetFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 11)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // The provider is registered here, so IEvidenceDashboardWidgetProvider is available
            // only when the cloud-insights flag is on.
            builder
                .RegisterType<EvidenceDashboardWidgetProvider>()
                .As<IEvidenceDashboardWidgetProvider>()
                .SingleInstance();
        }

        /// <summary>
        /// These view models take the dashboard keys that LoadBasicDashboard would otherwise fill.
        /// The explorer resolves the navigation and view models by those same keys, so each key
        /// needs exactly one registration.
        /// </summary>
        private void LoadCloudEvidenceDashboardObjects(ContainerBuilder builder)
        {
            // The IContextUpdater parameter is filled with the IArtifactContextUpdater registered
            // under the dashboard key, so that object must also implement IContextUpdater. The
            // instance is also exposed as IMessageBusClient.
            builder
                .RegisterType<CaseDashboardNavigationViewModel>()
                .Keyed<INavigationViewOption>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Dashboard))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Exists only in this layout. addNewEvidenceCommand and addNewSnapshotCommand are
            // matched by parameter name to their string-keyed commands.
            builder
                .RegisterType<LeftNavItemsFactory>()
                .As<ILeftNavItemsFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("addNewEvidenceCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewEvidenceCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name.Equals("addNewSnapshotCommand"), (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewSnapshotCommandKey"))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Gets the refresh-case broker and the dashboard-keyed context updater. Keyed
            // registration means it is reachable as IViewOption only through the dashboard key.
            builder
                .RegisterType<CaseDashboardViewModel>()
                .Keyed<IViewOption>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Combines the singleton navigation model, view model and MultiItemViewChange
            // dropdown, so it shares those exact instances with any other consumer of the same
            // keys.
            builder
                .RegisterType<CaseDashBoardExplorerViewModel>()
                .Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(INavigationViewOption), (_, ctx) => ctx.ResolveKeyed<INavigationViewOption>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewDropdownViewModel), (_, ctx) => ctx.ResolveKeyed<IViewDropdownViewModel>(MultiItemViewChangeDashboardKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOption), (_, ctx) => ctx.ResolveKeyed<IViewOption>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToDashboardExplorer))
                .SingleInstance();
        }

        /// <summary>
        /// Called only when the cloud-insights flag is off. It fills the same three dashboard keys
        /// as LoadCloudEvidenceDashboardObjects and registers no left-navigation factory.
        /// </summary>
        private void LoadBasicDashboard(ContainerBuilder builder)
        {
            // Wired like CaseDashboardNavigationViewModel, using the full-feature IFeature and the
            // dashboard-keyed context updater.
            builder
                .RegisterType<DashboardNavigationViewModel>()
                .Keyed<INavigationViewOption>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Dashboard))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Any ICommand parameter here gets the add-new-evidence command. In the cloud-insights
            // layout, that command goes to LeftNavItemsFactory instead.
            builder
                .RegisterType<DashboardViewModel>()
                .Keyed<IViewOption>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewEvidenceCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Resolves its parts by the same keys as CaseDashBoardExplorerViewModel, so the
            // explorer's wiring is identical whichever layout the flag selects.
            builder
                .RegisterType<DashboardExplorerViewModel>()
                .Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Dashboard)
                .WithParameter((pi, _) => pi.ParameterType == typeof(INavigationViewOption), (_, ctx) => ctx.ResolveKeyed<INavigationViewOption>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewDropdownViewModel), (_, ctx) => ctx.ResolveKeyed<IViewDropdownViewModel>(MultiItemViewChangeDashboardKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOption), (_, ctx) => ctx.ResolveKeyed<IViewOption>(ModuleHelper.Explorer.Dashboard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToDashboardExplorer))
                .SingleInstance();
        }
    }
}
