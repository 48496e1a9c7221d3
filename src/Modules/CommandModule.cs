/*
 * Registers the examine UI's commands, command factories and export helpers with Autofac. Every
 * registration is a singleton, and most are keyed by an enum value or string constant declared at
 * the bottom of the class. When a constructor needs one variant of a shared interface (one event
 * broker, feature flag, job key or explorer's filter bar), a WithParameter predicate picks the
 * constructor parameter by type, and sometimes by name, then resolves the keyed variant from the
 * container. Export commands form chains: the wizard feeds the artifact-type and hit-item export
 * commands, and two of those feed the review and portable-case commands. The resolving lambdas run
 * only when a component is first built, after the container exists. So keys from
 * EventBrokerModule, JobsModule and ModuleHelper only need to be registered in the same container
 * by then, whatever order the modules load in.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.DataSets.Media;
using Zaldaro.Analysis.Data.SourceDataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Bootstrap;
using Zaldaro.Features;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Model.JobKeys;
using Zaldaro.PostProcessing.Keywords;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.Factories.FactoryProviders;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.ExportV2;
using Zaldaro.ViewModels.Exporting;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MediaCategories.Settings;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// The nested enums and constants are also the public keys that callers pass to ResolveKeyed,
    /// so this class is where each key listed here meets its implementation.
    /// </summary>
    internal class CommandModule : Module
    {
        /// <summary>
        /// Autofac calls this when the module is added to a ContainerBuilder. Each registration
        /// uses SingleInstance, so it yields one shared object per container. Where a registration
        /// also exposes IMessageBusClient, the bus client and the command are that same object. A
        /// type-only predicate binds every constructor parameter of that type, which is why name
        /// checks appear where a constructor takes two parameters of one type.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // This wizard is the ICommand injected into each artifact-type and hit-item export
            // command below. It is exposed both as its own interface and as a message-bus client,
            // and because the registration is a singleton both services give the same instance.
            builder.RegisterType<ArtifactExportWizardCommand>().As<IArtifactExportWizardCommand>().As<IMessageBusClient>().SingleInstance();
            // Five keyed singletons of the same factory class, each fixed to one ExportType
            // through a typed parameter. The keys do not all share the export type's name:
            // ReviewV2 maps to ZaldaroReview and Oslo maps to OsloHits, so look up the mapping here
            // rather than assuming it from the key.
            builder.RegisterType<ExportCommandParameterFactory>().Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.None).WithParameter(new TypedParameter(typeof(Zaldaro.Export.ExportType), Zaldaro.Export.ExportType.None)).SingleInstance();
            builder.RegisterType<ExportCommandParameterFactory>().Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.PortableCase).WithParameter(new TypedParameter(typeof(Zaldaro.Export.ExportType), Zaldaro.Export.ExportType.PortableCase)).SingleInstance();
            builder.RegisterType<ExportCommandParameterFactory>().Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.ProjectVic).WithParameter(new TypedParameter(typeof(Zaldaro.Export.ExportType), Zaldaro.Export.ExportType.ProjectVic)).SingleInstance();
            builder.RegisterType<ExportCommandParameterFactory>().Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.ReviewV2).WithParameter(new TypedParameter(typeof(Zaldaro.Export.ExportType), Zaldaro.Export.ExportType.ZaldaroReview)).SingleInstance();
            builder.RegisterType<ExportCommandParameterFactory>().Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.Oslo).WithParameter(new TypedParameter(typeof(Zaldaro.Export.ExportType), Zaldaro.Export.ExportType.OsloHits)).SingleInstance();
            // The chat thread export is exposed as a bus client as well as a keyed ICommand, and
            // both services resolve to one object.
            builder.RegisterType<ExportChatThreadViewCommand>().Keyed<ICommand>(ExportCommandType.ChatThreadView).As<IMessageBusClient>().SingleInstance();
            // The same class is registered four times under different ExportCommandType keys. Each
            // copy gets the wizard as its ICommand dependency and the parameter factory keyed for
            // its export. For example, resolving ArtifactTypePortableCaseExport builds a command
            // whose factory was created with ExportType.PortableCase. Each registration is a
            // separate singleton, so the four commands are distinct objects that share one wizard.
            builder.RegisterType<ArtifactTypeExportCommand>().Keyed<ICommand>(ExportCommandType.ArtifactTypePortableCaseExport)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory), (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.PortableCase)).SingleInstance();
            builder.RegisterType<ArtifactTypeExportCommand>().Keyed<ICommand>(ExportCommandType.ProjectVicExport)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory), (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.ProjectVic)).SingleInstance();
            // This review variant is resolved by key again as the inner command of
            // ArtifactTypeReviewExportCommand, so changing its key also breaks that registration.
            builder.RegisterType<ArtifactTypeExportCommand>().Keyed<ICommand>(ExportCommandType.ArtifactTypeReview)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory), (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.ReviewV2)).SingleInstance();
            // This wraps the ArtifactTypeReview command rather than the wizard. Resolving
            // ArtifactTypeReviewExport first builds the review command, which builds or reuses the
            // wizard. The resulting chain is ReviewExport, then ArtifactTypeReview with the
            // ReviewV2 factory (ExportType.ZaldaroReview), then the wizard.
            builder.RegisterType<ArtifactTypeReviewExportCommand>().Keyed<ICommand>(ExportCommandType.ArtifactTypeReviewExport).WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(ExportCommandType.ArtifactTypeReview)).SingleInstance();
            // This has the same wiring as the variants above, paired with the factory keyed Oslo,
            // which its registration fixes to ExportType.OsloHits.
            builder.RegisterType<ArtifactTypeExportCommand>().Keyed<ICommand>(ExportCommandType.ArtifactTypeOsloExport)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory), (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.Oslo)).SingleInstance();
            // The hit-item export reuses the wizard but takes the factory keyed None, the one
            // built with ExportType.None.
            builder.RegisterType<HitItemsExportCommand>().Keyed<ICommand>(ExportCommandType.HitItems).WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory), (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryType.None)).SingleInstance();
            // The portable case export sits on top of the ArtifactTypePortableCaseExport command,
            // not directly on the wizard, and also receives the feature keyed
            // "ExamineFullFeature". ResolveKeyed throws if no component is registered under that
            // string, so the key must match the one used where the feature is registered.
            builder.RegisterType<PortableCaseExportCommand>().Keyed<ICommand>(ExportCommandType.PortableCase).WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(ExportCommandType.ArtifactTypePortableCaseExport))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature")).SingleInstance();
            // There are no parameter overrides here, so every constructor dependency comes from
            // the container's default registrations.
            builder.RegisterType<ViewExportSummaryCommand>().Keyed<ICommand>(ExportCommandType.ExportSummary).SingleInstance();
            // The two brokers have different interface types, so type-only predicates are enough.
            // The interaction broker keyed TriggerExport and the state-changed broker keyed
            // CanExecuteExport each reach the right parameter.
            builder.RegisterType<TriggerArtifactExportCommand>().Keyed<ICommand>(ExportCommandType.TriggerArtifactExport).WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.TriggerExport))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionStateChangedEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionStateChangedEventBroker>(EventBrokerModule.StateChangedEventBroker.CanExecuteExport)).SingleInstance();

            // The merge case and merge metadata commands differ only in class and string key, and
            // both receive the "ExamineFullFeature" feature.
            builder.RegisterType<MergeCaseCommand>().Keyed<ICommand>(MergeCaseCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                .SingleInstance();

            builder.RegisterType<MergeMetadataCommand>().Keyed<ICommand>(MergeMetadataCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                .SingleInstance();

            // This takes the broker keyed RefreshCase, the same broker key that
            // RenameEvidenceCommand receives below.
            builder.RegisterType<RefreshCaseCommand>().Keyed<ICommand>(RefreshCaseCommandKey).WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase)).SingleInstance();

            // The string predicate matches every string-typed constructor parameter, and each one
            // receives the executable directory read from IExeDirectoryProvider. A second string
            // parameter added to this constructor would get the same value unless the predicate
            // also checks the name. The job key selects the relationship job type.
            builder.RegisterType<BuildRelationshipsCommand>().Keyed<ICommand>(BuildCommandType.Relationships)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey), (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.RelationshipJobKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(string), 
                    (_,ctx)=>ctx.Resolve<IExeDirectoryProvider>().ExeDirectory)
                .SingleInstance();

            // The timeline build is bound to TimelineJobKey and to the
            // SwitchToSuperTimelineNoBuild broker, a separate key from the brokers the tag and
            // comment view commands use.
            builder.RegisterType<BuildTimelineCommand>().Keyed<ICommand>(BuildCommandType.Timeline).WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey), (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.TimelineJobKey))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToSuperTimelineNoBuild)).SingleInstance();

            // Only the job key is overridden here, choosing HitGeoCoordinateJobKey; everything
            // else comes from default registrations.
            builder.RegisterType<BuildCoordinatesTableCommand>().Keyed<ICommand>(BuildCommandType.CoordinatesTable)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey), (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.HitGeoCoordinateJobKey)).SingleInstance();

            // This is keyed under the only ManageSettingsCommandType value.
            builder.RegisterType<MediaCategoriesSettingsDialogCommand>().Keyed<ICommand>(ManageSettingsCommandType.MediaCategories).SingleInstance();

            // It is registered under its own interface only, not as a keyed ICommand, so callers
            // resolve ISaveDocumentsCommand directly.
            builder.RegisterType<SaveDocumentsCommand>().As<ISaveDocumentsCommand>().SingleInstance();

            // The single-artifact and group delete commands are separate classes with separate
            // string keys.
            builder.RegisterType<DeleteExaminerDefinedArtifactCommand>().Keyed<ICommand>(DeleteExaminerArtifactCommandKey).SingleInstance();
            builder.RegisterType<DeleteExaminerDefinedArtifactGroupCommand>().Keyed<ICommand>(DeleteExaminerArtifactGroupCommandKey).SingleInstance();
            // Only these factory objects are singletons; anything they create is not governed by
            // these registrations.
            builder.RegisterType<ShowHexTextViewDialogCommandFactory>().As<IShowHexTextViewDialogCommandFactory>().SingleInstance();
            builder.RegisterType<OriginalArtifactLinkCommandFactory>().As<IOriginalArtifactLinkCommandFactory>().SingleInstance();

            // Both overrides point at the artifact explorer: the broker keyed SwitchToArtifact and
            // the context updater keyed ModuleHelper.Explorer.Artifact.
            builder.RegisterType<MediaHitRelatedArtifactsCommand>().Keyed<ICommand>(MediaHitRelatedArtifactsCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // This shares the context updater keyed ModuleHelper.Explorer.Artifact with the
            // related-artifacts, artifact tag and artifact comments commands.
            builder.RegisterType<FindSimilarPhotosCommand>().Keyed<ICommand>(FindSimilarPhotosCommandKey)
                                        .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater),
                                                       (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact)).SingleInstance();

            // The IEnumerable parameter comes from GetPreviewPopupFactories on the artifact
            // explorer's card factory provider, not from Autofac's implicit collection of every
            // registered IPreviewPopupFactory. Only the factories that provider returns are used.
            // The lambda runs once, on first resolution, because the command is a singleton.
            builder.RegisterType<ShowDefaultPreviewCommand>().As<IShowDefaultPreviewCommand>().WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IPreviewPopupFactory<IVirtualArtifactHitItem>>),
                                                                                                           (_, ctx) => ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Artifact).GetPreviewPopupFactories()).SingleInstance();
            // The file-system export is both a keyed ICommand and an IMessageBusClient, and as a
            // singleton both resolve to one object.
            builder.RegisterType<ExportFileSystemCommand>().As<IMessageBusClient>().Keyed<ICommand>(ExportCommandType.FileSystem).SingleInstance();
            // The full-text index build is also a bus client, and is bound to the
            // FullTextSearchJobKey job type.
            builder.RegisterType<BuildFullTextSearchIndexCommand>().As<IMessageBusClient>().Keyed<ICommand>(BuildFullTextSearchCommandKey).WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey), (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.FullTextSearchJobKey)).SingleInstance();
            builder.RegisterType<RegistryAdvancedSearchOptionsCommand>().Keyed<ICommand>(RegistryAdvancedSearchOptionsCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature),
                    (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature")).SingleInstance();
            // The three keyword search commands are resolved through their own interfaces, not by
            // key.
            builder.RegisterType<RemoveKeywordListSearchResultsCommand>().As<IRemoveKeywordListSearchResultsCommand>().SingleInstance();
            builder.RegisterType<RemoveManuallyEnteredKeywordSearchResultsCommand>().As<IRemoveManuallyEnteredKeywordSearchResultsCommand>().SingleInstance();
            builder.RegisterType<RunKeywordSearchCommand>().As<IRunKeywordSearchCommand>().SingleInstance();
            // This gets the SwitchToMediaExplorerNoBuild broker, while ViewMediaTagCommand below
            // gets SwitchToMediaExplorer; the two are separate keys.
            builder.RegisterType<BuildMediaExplorerMenuCommand>().Keyed<ICommand>(BuildCommandType.MediaExplorer).WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorerNoBuild)).SingleInstance();

            // This is a plain keyed registration with default dependencies.
            builder.RegisterType<ViewScanSummaryCommand>().Keyed<ICommand>(ViewScanSummaryCommandKey).SingleInstance();
            // All three overrides target the artifact explorer: the SwitchToArtifact broker, the
            // artifact filter bar and the artifact context updater. ViewArtifactCommentsCommand
            // repeats this wiring.
            builder.RegisterType<ViewArtifactTagCommand>().Keyed<ICommand>(ViewTagsAndComments.ArtifactTag)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IArtifactContextUpdater), (_,ctx)=>ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // The constructor has two IInteractionEventBroker parameters, so the predicates also
            // test pi.Name, and those strings must equal the constructor's parameter names
            // exactly. If a parameter is renamed, neither predicate matches it, and Autofac tries
            // to resolve an unkeyed IInteractionEventBroker instead, which fails unless one is
            // registered. The context updater is the default ISourceContextUpdater, not a keyed
            // one.
            builder.RegisterType<ViewFileSystemTagCommand>().Keyed<ICommand>(ViewTagsAndComments.FileSystemTag)
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IInteractionEventBroker) && pi.Name=="switchToFileSystemBroker", (_,ctx)=>ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IInteractionEventBroker) && pi.Name=="switchToFileSystemRecursiveBroker", (_,ctx)=>ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystemRecursive))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.FileSystem))
                
                .WithParameter((pi, _) => pi.ParameterType == typeof(ISourceContextUpdater), 
                    (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();

            // This has the same three artifact-explorer overrides as the artifact tag command.
            builder.RegisterType<ViewArtifactCommentsCommand>().Keyed<ICommand>(ViewTagsAndComments.ArtifactComments)
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IInteractionEventBroker), (_,ctx)=>ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IArtifactContextUpdater), (_,ctx)=>ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();
            // This uses the same name-matched broker pair, file-system filter bar and default
            // source context updater as the file-system tag command. Its constructor parameter
            // names must match the same strings.
            builder.RegisterType<ViewFileSystemCommentsCommand>().Keyed<ICommand>(ViewTagsAndComments.FileSystemComments)
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IInteractionEventBroker) && pi.Name=="switchToFileSystemBroker", (_,ctx)=>ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IInteractionEventBroker) && pi.Name=="switchToFileSystemRecursiveBroker", (_,ctx)=>ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystemRecursive))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.FileSystem))

                .WithParameter((pi,_) => pi.ParameterType == typeof(ISourceContextUpdater), 
                    (_,ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();
            // The media tag view uses the media explorer's broker and filter bar, plus the default
            // IMediaContextUpdater.
            builder.RegisterType<ViewMediaTagCommand>().Keyed<ICommand>(ViewTagsAndComments.MediaTag)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(IMediaContextUpdater),
                    (_,ctx)=>ctx.Resolve<IMediaContextUpdater>())
                .SingleInstance();

            // It has no parameter overrides and is resolved by RegistrySearchCommandKey.
            builder.RegisterType<RegistrySearchNextCommend>()
                .Keyed<ICommand>(RegistrySearchCommandKey)
                .SingleInstance();

            // This gets the "ExamineFullFeature" feature and the container's IPortableCaseTracker.
            builder.RegisterType<ManageSavedFiltersCommand>().Keyed<ICommand>(ManageSavedFiltersCommandKey)
                .WithParameter((pi,_) => pi.ParameterType == typeof(Features.IFeature),
                    (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                .WithParameter((pi,_)=>pi.ParameterType==typeof(Analysis.DataProviders.IPortableCaseTracker),
                    (_,ctx)=>ctx.Resolve<Analysis.DataProviders.IPortableCaseTracker>()).SingleInstance();
            

            //export route
            builder.RegisterType<ExportRouteCommand>().Keyed<ICommand>(ExportCommandType.ExportRoute)
                .As<IMessageBusClient>().SingleInstance();
            // This is registered separately from the ExportRoute command above it, and unlike that
            // one it is not exposed as a bus client.
            builder.RegisterType<ExportRouteRequestCommand>()
                .Keyed<ICommand>(ExportCommandType.ExportRouteRequest)
                .SingleInstance();

            //evidence source report
            builder.RegisterType<CreateEvidenceSourceReportCommand>()
                .As<ICreateEvidenceSourceReportCommand>()
                .As< IMessageBusClient>()
                .SingleInstance();

            // This is a plain keyed registration with default dependencies.
            builder.RegisterType<ShowMobileViewMoreInformationDialogCommand>()
                .Keyed<ICommand>(ShowMobileViewMoreInformationCommandKey)
                .SingleInstance();

            // The dialog factory is resolved through its interface as a singleton.
            builder.RegisterType<RenameEvidenceDialogFactory>()
                .As<IRenameEvidenceDialogFactory>()
                .SingleInstance();
            // This takes two IFeature parameters told apart by name. "examineFullFeature" gets the
            // feature keyed "ExamineFullFeature", and "standaloneExamineFeature" gets the one
            // keyed "StandaloneExamineFeature". A renamed constructor parameter stops matching its
            // predicate. The Keyed call after the WithParameter calls has the same effect as
            // placing it first.
            builder.RegisterType<RenameEvidenceCommand>()
                .WithParameter((pi,_) => pi.ParameterType == typeof(IInteractionEventBroker),
                    (_,ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase))
                .WithParameter((pi,_) => pi.ParameterType == typeof(Features.IFeature) && pi.Name == "examineFullFeature",
                    (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature) && pi.Name.Equals("standaloneExamineFeature"),
                    (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("StandaloneExamineFeature"))
                .Keyed<ICommand>(RenameEvidenceCommandKey)
                .SingleInstance();

            // This is a plain keyed registration with default dependencies.
            builder.RegisterType<OpenLocationInExternalAppCommand>()
                .Keyed<ICommand>(OpenLocationInExternalAppCommandKey)
                .SingleInstance();
        }

        /// <summary>
        /// These are keys for build commands resolved as keyed ICommand. Enum keys compare by type
        /// and value, so these cannot collide with values of other enums that share a number.
        /// </summary>
        public enum BuildCommandType
        {
            Relationships,
            Timeline,
            MediaCategories,
            MediaExplorer,
            CoordinatesTable
        }

        /// <summary>
        /// These key only the IExportCommandParameterFactory registrations. The ExportType each one
        /// stands for is set by the TypedParameter in Load, not by these names.
        /// </summary>
        public enum ExportCommandParameterFactoryType
        {
            None,
            PortableCase,
            ReviewV2,
            ProjectVic,
            Oslo
        }

        /// <summary>
        /// Each value keys exactly one ICommand registration in Load. A second component registered
        /// under an existing value would, by Autofac's default, take over single resolutions of
        /// that key.
        /// </summary>
        public enum ExportCommandType
        {
            ChatThreadView,
            ArtifactTypePortableCaseExport,
            ArtifactTypeReview,
            ArtifactTypeReviewExport,
            ArtifactTypeOsloExport,
            HitItems,
            PortableCase,
            TriggerArtifactExport,
            ProjectVicExport,
            ExportSummary,
            FileSystem,
            ExportRouteRequest,
            ExportRoute
        }

        /// <summary>
        /// This has one value, which keys the media categories settings dialog command.
        /// </summary>
        public enum ManageSettingsCommandType
        {
            MediaCategories
        }

        /// <summary>
        /// Each value selects one tag or comment view command. The file-system ones take two
        /// name-matched brokers, and the artifact and media ones take one.
        /// </summary>
        public enum ViewTagsAndComments
        {
            ArtifactTag,
            FileSystemTag,
            ArtifactComments,
            FileSystemComments,
            MediaTag
        }

        /// <summary>
        /// These string keys have values equal to their names. The string value itself is the key,
        /// so callers must pass these constants, or identical strings, to ResolveKeyed.
        /// </summary>
        public const string MergeCaseCommandKey = "MergeCaseCommandKey";
        public const string MergeMetadataCommandKey = "MergeMetadataCommandKey";
        public const string RefreshCaseCommandKey = "RefreshCaseCommandKey";
        public const string DeleteExaminerArtifactGroupCommandKey = "DeleteExaminerArtifactGroupCommandKey";
        public const string DeleteExaminerArtifactCommandKey = "DeleteExaminerArtifactCommandKey";
        public const string MediaHitRelatedArtifactsCommandKey = "MediaHitRelatedArtifactsCommandKey";
        public const string FindSimilarPhotosCommandKey = "FindSimilarPhotosCommandKey";
        public const string BuildFullTextSearchCommandKey = "BuildFullTextSearchCommandKey";
        public const string RegistryAdvancedSearchOptionsCommandKey = "RegistryAdvancedSearchOptionsCommandKey";
        public const string ViewScanSummaryCommandKey = "ViewScanSummaryCommandKey";
        public const string RegistrySearchCommandKey = "RegistrySearchCommandKey";
        public const string ManageSavedFiltersCommandKey = "ManageSavedFiltersCommandKey";
        public const string ShowMobileViewMoreInformationCommandKey = "ShowMobileViewMoreInformationCommandKey";
        public const string RenameEvidenceCommandKey = "RenameEvidenceCommandKey";
        public const string OpenLocationInExternalAppCommandKey = "OpenLocationInExternalAppCommandKey";
    }
}
