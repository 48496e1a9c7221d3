/*
 * Registers the job subsystem with an Autofac container. It adds a keyed job-type marker for each
 * job kind, a set of IJobFactory implementations, the controllers and message bus clients that
 * react to job events, and the dialogs, commands and helpers that start jobs or report on them.
 * Load runs a fixed sequence of Setup methods, and the law enforcement flag decides whether the
 * media explorer factory and a media results helper are added. The lambdas given to WithParameter
 * and Register run later, when the container resolves a component, so keyed lookups such as the
 * IJobTypeKey entries from LoadJobKeys only need to exist by then. Most components are
 * SingleInstance, so each is built once and shared by every consumer.
 */
using System;
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Analysis.DataProviders.Relationship;
using Zaldaro.Analysis.DataProviders.Schema;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Controls.ViewModels.Jobs;
using Zaldaro.Controls.Wpf.CaseOpening;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Jobs;
using Zaldaro.Jobs.Da;
using Zaldaro.Jobs.Da.ChatClassification;
using Zaldaro.Jobs.Da.CBIR;
using Zaldaro.Jobs.Da.Ocr;
using Zaldaro.Jobs.Da.PictureClassification;
using Zaldaro.Jobs.FullTextSearch;
using Zaldaro.Jobs.HitGeoCoordinates;
using Zaldaro.Jobs.MediaExplorer;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.Jobs.Schema;
using Zaldaro.Jobs.Timeline;
using Zaldaro.Jobs.UploadToOslo;
using Zaldaro.Jobs.UploadToReview;
using Zaldaro.Manager;
using Zaldaro.Manager.Jobs;
using Zaldaro.Manager.Schema;
using Zaldaro.Model.JobKeys;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.JobControllers;
using InteractionEventArgs = Zaldaro.ViewModels.InteractionEventArgs;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Autofac module whose only state is the two feature flags given at construction. It holds no
    /// instances itself and only describes registrations.
    /// </summary>
    internal class JobsModule : Module
    {
        /// <summary>
        /// Members are used as Autofac keys, so a keyed lookup matches only when both the enum type
        /// and the number agree. If two members shared a number they would be the same key, and a
        /// single keyed resolve would return whichever registration under it came last.
        /// </summary>
        public enum JobTypeKeys
        {
            CPSAnalysisJobKey = 0,
            FeatureVectorExtractionJobKey = 1,
            FullTextSearchJobKey = 2,
            HitGeoCoordinateJobKey = 3,
            IndexingJobKey = 4,
            MediaExplorerJobKey = 5,
            RelationshipJobKey = 6,
            RemoveEvidenceJobKey = 7,
            SchemaUpgradeJobKey = 8,
            TimelineJobKey = 9,
            OcrJobKey = 10,
            ChatClassificationJobKey = 11
        }

        /// <summary>
        /// Decides whether the media-specific components, the media explorer job factory and the
        /// media results helper, are registered at all.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;

        /// <summary>
        /// Passed to every bool constructor parameter of FullTextSearchProgressDetailsViewModel and
        /// to the isEmailExplorerEnabled parameter of JobArgsFactoryProvider.
        /// </summary>
        private readonly bool _isEmailExplorerEnabled;

        /// <summary>
        /// The flags are readonly, so the registrations this module produces are fixed once the
        /// module is constructed; different flags need a new module instance before the container
        /// is built.
        /// </summary>
        public JobsModule(bool isLawEnforcementFeaturesEnabled, bool isEmailExplorerEnabled)
        {
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
            _isEmailExplorerEnabled = isEmailExplorerEnabled;
        }

        /// <summary>
        /// Order matters for services registered many times, such as IJobFactory and
        /// IMessageBusClient. Autofac returns them in registration order from an IEnumerable
        /// resolve, and a plain single resolve returns the last one. For IJobFactory that is the
        /// media explorer factory when the flag is on, and the hit geo coordinate factory when it
        /// is off.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // The keyed IJobTypeKey lookups in later setups run only when those components are
            // resolved. They depend on these entries existing in the built container, not on this
            // call coming first.
            LoadJobKeys(builder);

            SetupBaseObjects(builder);

            SetupSqlIndexing(builder);
            SetupLucene(builder);

            SetupRemoveEvidence(builder);

            SetupTimeline(builder);

            SetupAnalytics(builder);

            SetupSchema(builder);

            SetupReview(builder);

            SetupOslo(builder);

            SetupKeywords(builder);

            SetupConnections(builder);

            SetupChatThreads(builder);

            SetupHitGeoCoordinates(builder);

            // With the flag off, MediaExplorerJobKey is still registered in LoadJobKeys, but no
            // media explorer factory joins the IJobFactory set.
            if (_isLawEnforcementFeaturesEnabled)
            {
                SetupMedia(builder);
            }
        }

        /// <summary>
        /// Chat thread jobs add only a factory to the IJobFactory set; no controller or key is
        /// registered for them here.
        /// </summary>
        private static void SetupChatThreads(ContainerBuilder builder)
        {
            builder
                .RegisterType<ChatThreadJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();
        }

        private void SetupConnections(ContainerBuilder builder)
        {
            builder
                .RegisterType<RelationshipJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            // The tracker is built by hand so that its refresh callback can be a closure over the
            // RefreshDetailsCard broker. It is registered under two services with SingleInstance,
            // so one tracker object serves both as IRelationshipBuildingJobTracker and as a
            // message bus client.
            builder
                .Register(c =>
                {
                    // Resolved once, when the tracker is created; every later callback raises the
                    // event on this same broker object.
                    var refreshDetailsCardBroker = c.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard);

                    // The build state provider is looked up by a string key, which must match the
                    // registration key exactly, including case.
                    return new RelationshipBuildingJobTracker(c.Resolve<Messaging.IMessageBus>(), c.ResolveKeyed<IBuildStateProvider>("RELATIONSHIP_BUILD_STATE_PROVIDER_KEY"), () => refreshDetailsCardBroker.RaiseEvent(), c.Resolve<Manager.ICaseQuerier>());
                })
                .As<IRelationshipBuildingJobTracker>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();
        }

        private void SetupHitGeoCoordinates(ContainerBuilder builder)
        {
            // Registered both keyed and unkeyed. The key allows a direct lookup by
            // HitGeoCoordinateJobKey, while As adds the factory to the general IJobFactory set
            // alongside the others.
            builder
                .RegisterType<HitGeoCoordinateJobFactory>()
                .Keyed<IJobFactory>(JobTypeKeys.HitGeoCoordinateJobKey)
                .As<IJobFactory>()
                .SingleInstance();

            // Exposed only as IMessageBusClient, so the controller is reachable only through that
            // set and cannot be resolved by its own type.
            builder
                .RegisterType<HitGeoCoordinatesJobController>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();
        }

        private void SetupKeywords(ContainerBuilder builder)
        {
            builder.RegisterType<PostProcessingKeywordsJobFactory>().As<IJobFactory>().SingleInstance();
        }

        private void SetupOslo(ContainerBuilder builder)
        {
            builder.RegisterType<UploadToOsloJobFactory>().As<IJobFactory>().SingleInstance();
        }

        private void SetupReview(ContainerBuilder builder)
        {
            builder.RegisterType<UploadToReviewJobFactory>().As<IJobFactory>().SingleInstance();
        }

        private void SetupSchema(ContainerBuilder builder)
        {
            builder
                .RegisterType<SchemaUpgradeJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            builder
                .RegisterType<OptimizeCaseDialogViewModelFactory>()
                .As<IOptimizeCaseDialogViewModelFactory>()
                .SingleInstance();

            builder
                .RegisterType<SchemaUpgradeSettingsFactory>()
                .As<ISchemaUpgradeSettingsFactory>()
                .SingleInstance();

            // Every constructor parameter typed IJobTypeKey receives the SchemaUpgradeJobKey
            // instance. Because that key is SingleInstance, the upgrader and any other consumer of
            // the key share one object.
            builder
                .RegisterType<SchemaUpgrader>()
                .As<ISchemaUpgrader>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobTypeKeys.SchemaUpgradeJobKey))
                .SingleInstance();

            builder
                .RegisterType<SchemaUpgradeProgressReporter>()
                .As<ISchemaUpgradeProgressReporter>()
                .SingleInstance();
        }

        /// <summary>
        /// The flag only adds the media results helper; the artifact results helper is registered
        /// either way. Resolving all IAnalyticsShowResultsHelper entries therefore yields one or
        /// two, with the media helper first when it is present.
        /// </summary>
        private void SetupAnalytics(ContainerBuilder builder)
        {
            builder
                .RegisterType<AnalyticsProgressDetailsFactory>()
                .As<IAnalyticsProgressDetailsFactory>()
                .SingleInstance();

            if (_isLawEnforcementFeaturesEnabled)
            {
                // These predicates match by type alone, so every constructor parameter of a
                // matching type receives the keyed instance. A second IFilterBarViewModel or
                // broker parameter would get the same object.
                builder
                    .RegisterType<Zaldaro.ViewModels.Classifiers.AnalyticsShowMediaResults>()
                    .As<Zaldaro.ViewModels.Classifiers.IAnalyticsShowResultsHelper>()
                    .WithParameter(
                        (pi, _) => pi.ParameterType == typeof(IFilterBarViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media))
                    .WithParameter(
                        (pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionEventBroker),
                        (pi, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
                    .SingleInstance();
            }

            // The artifact context updater and the filter bar both come from the Artifact explorer
            // keys, and the broker given is the one keyed SwitchToArtifact.
            builder
                .RegisterType<Zaldaro.ViewModels.Classifiers.AnalyticsShowArtifactsResults>()
                .As<Zaldaro.ViewModels.Classifiers.IAnalyticsShowResultsHelper>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Analysis.Data.DataSets.IArtifactContextUpdater),
                    (pi, ctx) => ctx.ResolveKeyed<Analysis.Data.DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFilterBarViewModel),
                    (pi, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionEventBroker),
                    (pi, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .SingleInstance();

            // Like the other job controllers in this module, it is visible only as an
            // IMessageBusClient.
            builder.RegisterType<Zaldaro.ViewModels.Classifiers.AnalyticsJobController>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            builder
                .RegisterType<AnalyticsTelemetryReporter>()
                .As<IAnalyticsTelemetryReporter>()
                .SingleInstance();

            builder
                .RegisterType<CPSAnalysisJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            builder
                .RegisterType<Zaldaro.ViewModels.Classifiers.Cps.CpsAnalysisJobController>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            builder
                .RegisterType<OcrJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            // The OCR controller is tied to the feature registered under "ZaldaroOCRFeature". If
            // that keyed feature is not registered, resolving this controller throws.
            builder.RegisterType<Zaldaro.ViewModels.Classifiers.OcrFeatureController>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (pi, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobTypeKeys.OcrJobKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Zaldaro.Licensing.Interfaces.IFeature),
                    (pi, ctx) => ctx.ResolveKeyed<Zaldaro.Licensing.Interfaces.IFeature>("ZaldaroOCRFeature"))
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            // Two parameters share the broker type, so their predicates also check the parameter
            // name. Renaming refreshCaseBroker or artifactsViewBroker in the constructor stops its
            // predicate from matching, and Autofac then tries an ordinary unkeyed
            // IInteractionEventBroker for that parameter. The IFilterListener parameter receives
            // the Artifact-keyed DynamicFilterViewModel, which must be assignable to
            // IFilterListener for construction to succeed.
            builder.RegisterType<Zaldaro.ViewModels.Classifiers.OcrJobController>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Analysis.Data.DataSets.IArtifactContextUpdater),
                    (pi, ctx) => ctx.ResolveKeyed<Analysis.Data.DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFilterBarViewModel),
                    (pi, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFilterListener),
                    (pi, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFilterNameLookup),
                    (pi, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("TimelineFilterLookupKey"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionEventBroker) && pi.Name == "refreshCaseBroker",
                    (pi, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionEventBroker) && pi.Name == "artifactsViewBroker",
                    (pi, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            // Registered only under the ChatClassificationJobKey key and as no unkeyed service, so
            // it can be reached only by that key, as JobArgsFactoryProvider does in
            // SetupBaseObjects.
            builder
                .RegisterType<ClassificationJobSerializer>()
                .Keyed<IJobSerializer>(JobTypeKeys.ChatClassificationJobKey)
                .SingleInstance();

            builder
                .RegisterType<ChatClassificationJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            builder
                .RegisterType<PictureClassificationJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            // The predicate matches every bool constructor parameter, so each one receives true
            // whatever its name.
            builder
                .RegisterType<FeatureVectorExtractionJobFactory>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(bool),
                    (_, __) => true)
                .As<IJobFactory>()
                .SingleInstance();
        }

        /// <summary>
        /// Called from Load only when law enforcement features are enabled.
        /// </summary>
        private void SetupMedia(ContainerBuilder builder)
        {
            builder.RegisterType<MediaExplorerJobFactory>().As<IJobFactory>().SingleInstance();
        }

        private void SetupTimeline(ContainerBuilder builder)
        {
            builder
                .RegisterType<TimelineBuildingJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            // Every IInteractionEventBroker constructor parameter of the controller receives the
            // broker keyed SwitchToSuperTimelineExplorer.
            builder
                .RegisterType<TimelineJobController>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionEventBroker),
                    (pi, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToSuperTimelineExplorer))
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();
        }

        private void SetupRemoveEvidence(ContainerBuilder builder)
        {
            builder
                .RegisterType<SelectEvidenceDialogFactory>()
                .As<ISelectEvidenceDialogFactory>()
                .SingleInstance();

            builder
                .RegisterType<RemoveEvidenceConfirmationDialogFactory>()
                .As<IRemoveEvidenceConfirmationDialogFactory>()
                .SingleInstance();

            // The two IFeature parameters are told apart by name; one test uses == and the other
            // Equals, which compare strings the same way. The command is registered only as a
            // keyed ICommand under RemoveEvidenceJobKey, so callers must resolve it with that key.
            builder
                .RegisterType<RemoveEvidenceCommand>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (pi, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobTypeKeys.RemoveEvidenceJobKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFeature) && pi.Name == "examineFullFeature",
                    (pi, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFeature) && pi.Name.Equals("standaloneExamineFeature"),
                    (pi, ctx) => ctx.ResolveKeyed<IFeature>("StandaloneExamineFeature"))
                .Keyed<System.Windows.Input.ICommand>(JobTypeKeys.RemoveEvidenceJobKey)
                .SingleInstance();

            builder
                .RegisterType<RemoveEvidenceJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();

            // The controller receives an async callback instead of the view model. The view model
            // is resolved once here and captured, so every callback opens the case through that
            // same instance.
            builder
                .Register(c =>
                {
                    var messageBus = c.Resolve<Messaging.IMessageBus>();
                    var viewModel = c.Resolve<IOpenCaseViewModel>();
                    var eventRunner = c.Resolve<Messaging.IEventHandlerRunner>();

                    return new Analysis.DataProviders.PostProcessing.RemoveEvidenceJobController(messageBus, async x => await viewModel.OpenCase(x), eventRunner);
                })
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();
        }

        private void SetupLucene(ContainerBuilder builder)
        {
            // The bool is read from the readonly field when the view model is resolved, so it
            // equals the constructor argument. Every bool constructor parameter receives it, not
            // just one named for email.
            builder
                .RegisterType<FullTextSearchProgressDetailsViewModel>()
                .As<IFullTextSearchProgressDetailsViewModel>()
                .SingleInstance()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(bool),
                    (_, __) => _isEmailExplorerEnabled);

            builder
                .RegisterType<FullTextSearchJobFactory>()
                .As<IJobFactory>()
                .SingleInstance();
        }

        private void SetupSqlIndexing(ContainerBuilder builder)
        {
            // Keyed under IndexingJobKey as well as joining the IJobFactory set, so it can also be
            // fetched directly by key.
            builder
                .RegisterType<IndexingJobFactory>()
                .Keyed<IJobFactory>(JobTypeKeys.IndexingJobKey)
                .As<IJobFactory>()
                .SingleInstance();
        }

        private void SetupBaseObjects(ContainerBuilder builder)
        {
            builder
                .RegisterType<ProgressDetailItemFactory>()
                .As<IProgressDetailItemFactory>()
                .SingleInstance();

            builder.RegisterType<JobReportersFactory>()
                .As<IJobProgressReporterFactory>()
                .SingleInstance();

            builder
                .RegisterType<JobsHibernationServiceFactory>()
                .As<IJobsHibernationServiceFactory>()
                .SingleInstance();

            // JobsManager is a single shared instance, so every component depending on
            // IJobsManager gets the same manager object.
            builder
                .RegisterType<JobsManager>()
                .As<IJobsManager>()
                .SingleInstance();

            builder
                .RegisterType<JobsStartInfoManager>()
                .As<IJobsStartInfoManager>()
                .SingleInstance();
            builder.RegisterType<Analysis.DataProviders.PostProcessing.PostProcessingMessageBusClient>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            // The hit geo coordinate progress view model is selected by both parameter name and
            // key. Every ICommand parameter receives the command keyed CollectLogsCommand from
            // LoggingModule.
            builder
                .RegisterType<Analysis.DataProviders.PostProcessing.CustomJobReporterProvider>()
                .As<Analysis.DataProviders.PostProcessing.ICustomJobReporterProvider>()
                .WithOptionalParameterType(typeof(Analysis.DataProviders.PostProcessing.IBuildEmailExplorerProgressDetailsReporter))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IBuildProgressDetailsViewModel) &&
                               pi.Name == "hitGeoCoordinateBuildProgressDetailsViewModel",
                    (_, ctx) => ctx.ResolveKeyed<IBuildProgressDetailsViewModel>(JobTypeKeys.HitGeoCoordinateJobKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(System.Windows.Input.ICommand),
                    (_, ctx) => ctx.ResolveKeyed<System.Windows.Input.ICommand>(LoggingModule.LicensingCommandType.CollectLogsCommand))
                .SingleInstance();

            // Combines the chat classification serializer registered in SetupAnalytics, the
            // ExamineFullFeature feature for every IFeature parameter, and the reprocess index
            // manager keyed Media. Only the bool parameter named isEmailExplorerEnabled gets the
            // flag; these rules supply no other bool parameter.
            builder
                .RegisterType<Analysis.DataProviders.PostProcessing.JobArgsFactoryProvider>()
                .As<Analysis.DataProviders.PostProcessing.IJobArgsFactoryProvider>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Zaldaro.Jobs.Da.IJobSerializer),
                    (_, ctx) => ctx.ResolveKeyed<Zaldaro.Jobs.Da.IJobSerializer>(JobTypeKeys.ChatClassificationJobKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFeature),
                    (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Manager.IReprocessIndexManager),
                    (_, ctx) => ctx.ResolveKeyed<Manager.IReprocessIndexManager>(LuceneModule.IndexTypes.Media))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(bool) && pi.Name.Equals("isEmailExplorerEnabled"),
                    (_, __) => _isEmailExplorerEnabled)
                .SingleInstance();

            // The trigger is fixed to BeginJobEventArgs and reads ContextSetBeginJobs from the
            // shared provider once, at construction. It is exposed only as a message bus client.
            builder.Register(c =>
            {
                var contextInfo = c.Resolve<Analysis.DataProviders.Cases.ICaseContextDataProvider>();
                var bus = c.Resolve<Messaging.IMessageBus>();
                var jobArgsFactoryProvider = c.Resolve<Analysis.DataProviders.PostProcessing.IJobArgsFactoryProvider>();

                return new Analysis.DataProviders.PostProcessing.ProcessJobMessageBusTrigger<BeginJobEventArgs>(
                    contextInfo,
                    bus,
                    jobArgsFactoryProvider.ContextSetBeginJobs);
            })
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();
        }

        /// <summary>
        /// Each job key is keyed by its JobTypeKeys member so consumers can ask for a specific key.
        /// Keys also marked AsSelf can be resolved by their concrete type as well; the rest cannot.
        /// </summary>
        private void LoadJobKeys(ContainerBuilder builder)
        {
            builder
                .RegisterType<CPSAnalysisJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.CPSAnalysisJobKey)
                .SingleInstance();

            builder.RegisterType<FeatureVectorExtractionJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.FeatureVectorExtractionJobKey)
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<FullTextSearchJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.FullTextSearchJobKey)
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<HitGeoCoordinateJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.HitGeoCoordinateJobKey)
                .SingleInstance();

            builder
                .RegisterType<IndexingJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.IndexingJobKey)
                .SingleInstance();

            // This key has no SingleInstance, so Autofac's default instance-per-dependency applies
            // and each resolve creates a new MediaExplorerJobKey.
            builder
                .RegisterType<MediaExplorerJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.MediaExplorerJobKey)
                .AsSelf();

            builder
                .RegisterType<RelationshipJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.RelationshipJobKey)
                .SingleInstance();

            builder
                .RegisterType<RemoveEvidenceJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.RemoveEvidenceJobKey)
                .SingleInstance();

            builder
                .RegisterType<SchemaUpgradeJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.SchemaUpgradeJobKey)
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<TimelineJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.TimelineJobKey)
                .SingleInstance();

            // This is the instance OcrFeatureController receives for its IJobTypeKey parameter in
            // SetupAnalytics.
            builder
                .RegisterType<OcrJobKey>()
                .Keyed<IJobTypeKey>(JobTypeKeys.OcrJobKey)
                .SingleInstance();
        }
    }
}
