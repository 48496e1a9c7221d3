/*
 * Registers assorted Examine host services with Autofac, and every registration is a singleton. A
 * few constructor parameters are supplied directly: a Media-keyed reprocess index manager, a
 * captured set of saveable artifact groups, and the name, version, path, start time and group used
 * for startup timing. Two merge data fetchers are told apart by string keys, and two classes share
 * the IMessageBusClient service.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.Bootstrap;
using Zaldaro.Analysis.DataProviders.CaseGenerationStatus;
using Zaldaro.Analysis.DataProviders.MergeCase;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Diagnostics.ProcessWrapper;
using Zaldaro.Export.Api.CaseMetadata;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Licensing;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Localization;
using Zaldaro.Manager;
using Zaldaro.Manager.Metrics;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Timing;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.Service;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class MiscModule : Module
    {
        /// <summary>
        /// Joined to the executable's directory to form the filePath given to JsonCaseMetricsWriter
        /// below.
        /// </summary>
        public const string TIMING_FILENAME = "examine_timing.json";
        public const string TIMING_GROUP = "Startup";
        /// <summary>
        /// nameof makes each key equal to its own constant name, so callers can select either
        /// IMergeSourceDataFetcher by these constants.
        /// </summary>
        public const string MergeCaseDataFetcherKey = nameof(MergeCaseDataFetcherKey);
        public const string MergeMetadataFetcherKey = nameof(MergeMetadataFetcherKey);

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<GarbageCollectionOptimization>().As<IGarbageCollectionOptimization>().SingleInstance();

            builder.RegisterType<ScanGenerationMonitor>().As<IScanGenerationMonitor>().SingleInstance();
            builder.RegisterType<CaseClosingConfirmationService>().As<ICaseClosingConfirmationService>().SingleInstance();
            builder.RegisterType<ConfirmProcessOpeningDialogFactory>().As<IConfirmProcessOpeningDialogFactory>().SingleInstance();
            builder.RegisterType<CreateEvidenceSourceReportDialogViewModelFactory>().As<ICreateEvidenceSourceReportDialogViewModelFactory>().SingleInstance();
            // The IReprocessIndexManager parameter is filled with the Media-keyed index manager
            // rather than an unkeyed one.
            builder.RegisterType<StartAxiomProcessHelper>().As<IStartAxiomProcessHelper>().WithParameter((pi, _) => pi.ParameterType == typeof(IReprocessIndexManager), (_, ctx) => ctx.ResolveKeyed<IReprocessIndexManager>(LuceneModule.IndexTypes.Media)).SingleInstance();
            builder.RegisterType<ProcessFactory>().As<IProcessFactory>().SingleInstance();
            // The saveable artifact groups are read once, when this singleton is first built.
            // After that, the lambda given to MutableArtifactInformation returns that same
            // captured collection on every call.
            builder.Register(ctx =>
            {
                var groups = ctx.Resolve<IArtifactMetadataLookupHelper>().ArtifactGroupMap.SaveableArtifactGroups;
                return new MutableArtifactInformation<IReadOnlyCollection<IArtifactGroup>>(() => groups);
            })
            .As<MutableArtifactInformation<IReadOnlyCollection<IArtifactGroup>>>()
            .SingleInstance();
            builder.RegisterType<SaveDocumentService>().As<ISaveDocumentService>().SingleInstance();
            builder.RegisterType<AttachmentStreamHelper>().As<IAttachmentStreamHelper>().SingleInstance();
            builder.RegisterType<IdleTracker>().As<IIdleTracker>().SingleInstance();
            // Neither merge fetcher has an unkeyed registration, so each can be resolved only
            // through its key.
            builder.RegisterType<MergeCaseDataFetcher>()
                .Keyed<IMergeSourceDataFetcher>(MergeCaseDataFetcherKey)
                .WithOptionalParameterType(typeof(IMutableTagsCommentsSyncController))
                .SingleInstance();
            builder.RegisterType<MetadataService>().As<IMetadataService>().SingleInstance();
            builder.RegisterType<MergeMetadataFetcher>()
                .Keyed<IMergeSourceDataFetcher>(MergeMetadataFetcherKey)
                .SingleInstance();
            // Both this class and CaseGenerationTracker are registered as IMessageBusClient.
            // Resolving a collection of that service returns both, while a single resolve returns
            // the later registration, CaseGenerationTracker.
            builder.RegisterType<MergeCaseMessageBusClient>().As<IMessageBusClient>()
                .WithOptionalParameterType(typeof(IMutableTagsCommentsSyncController))
                .SingleInstance();
            // One shared instance serves both ICaseGenerationTracker and IMessageBusClient,
            // because both services sit on the same singleton registration.
            builder.RegisterType<CaseGenerationTracker>().As<ICaseGenerationTracker>().As<IMessageBusClient>().SingleInstance();
            // The string parameters are matched by name as well as type, since product, version
            // and filePath are all strings. The DateTime parameter gets DateTime.UtcNow at the
            // moment this singleton is first resolved, not when the module loads.
            builder.RegisterType<JsonCaseMetricsWriter>()
                .As<ITimerWriter<ISnapshot>>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name.Equals("product"), (_, __) => ExamineStrings.Global_Title_ProductName)
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name.Equals("version"), (_, __) => ProductInfoProvider.ProductVersion)
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name.Equals("filePath"), (_, ctx) =>
                {
                    var path = ctx.Resolve<IExeDirectoryProvider>().ExeDirectory;
                    return Path.Combine(path, TIMING_FILENAME);
                })
                .WithParameter((pi, _) => pi.ParameterType == typeof(DateTime), (_, __) => DateTime.UtcNow)
                .SingleInstance();
            // Only the string parameter named group is fixed, to TIMING_GROUP. The remaining
            // constructor parameters resolve from the container as usual.
            builder.RegisterType<TimeTracker>().As<ITimeTracker>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name.Equals("group"), (_, __) => TIMING_GROUP)
                .SingleInstance();
        }
    }
}
