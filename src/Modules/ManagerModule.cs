/*
 * Registers the case manager services with Autofac, each as a single instance per container. These
 * cover factories for context results, case context info, manager providers, attachments, evidence
 * numbers and case queriers, plus helpers for file hits, fragments, tag syncing scans and user
 * scans. The source hits fetcher is exposed both as its own interface and as IMessageBusClient, so
 * it appears among the clients when every IMessageBusClient is resolved. The order of
 * registrations here creates no dependency between them, because Autofac builds constructor
 * arguments only when each service is first requested.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.FileSystems;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Manager;
using Zaldaro.Manager.Attachments;
using Zaldaro.Manager.Cases;
using Zaldaro.Manager.FileSystems;
using Zaldaro.Manager.Helpers;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Manager.Scan;
using Zaldaro.Manager.Syncing;
using Zaldaro.Model.Case;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Module that registers manager services with the container.
    /// </summary>
    internal class ManagerModule : Module
    {
        #region Methods
        /// <summary>
        /// Register all the services to the container
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void Load(ContainerBuilder builder)
        {

            // Context Result
            builder.RegisterType<ContextResultFactory>()
                .As<IContextResultFactory>()
                .SingleInstance();

            // Case Context Info Factory
            builder.RegisterType<CaseContextInfoFactory>()
                .As<ICaseContextInfoFactory>()
                .SingleInstance();
            
            // Manager Provider Factory
            builder.RegisterType<ManagerProviderFactory>()
                .As<IManagerProviderFactory>()
                .SingleInstance();

            // Case Attachment Manager
            builder.RegisterType<CaseAttachmentManagerFactory>()
                .As<ICaseAttachmentManagerFactory>()
                .SingleInstance();

            // Case Attachment Content Manager
            builder.RegisterType<CaseAttachmentContentManagerFactory>()
                .As<ICaseAttachmentContentManagerFactory>()
                .SingleInstance();

            // Evidence Number Factory
            builder.RegisterType<EvidenceNumberFactory>()
                .As<Zaldaro.Manager.FileSystems.IEvidenceNumberFactory>()
                .SingleInstance();

            // Artifact File Hit Generator
            builder.RegisterType<ArtifactFileHitGenerator>()
                .As<IArtifactFileHitGenerator>()
                .SingleInstance();

            // Exposed only as IFileSystemDataLocalizer. Because As replaces the default self
            // registration, resolving the concrete FileSystemDataLocalizer type directly would
            // fail.
            builder.RegisterType<FileSystemDataLocalizer>()
                .As<IFileSystemDataLocalizer>()
                .SingleInstance();

            // Source Fragment Helper (Fragments)
            builder.RegisterType<SourceFragmentHelper>()
                .As<ISourceFragmentHelper>()
                .SingleInstance();

            // Shared tag syncing scan helper. Every consumer of ITagSyncingScanHelper receives the
            // same instance for the container's lifetime, so any state it holds is shared between
            // them.
            builder.RegisterType<TagSyncingScanHelper>()
                .As<ITagSyncingScanHelper>()
                .SingleInstance();

            // Source data package fetcher, shared as one instance. As with the other registrations
            // here, it is available only through its interface and not through its concrete type.
            builder.RegisterType<SourceDataPackageFetcher>()
                .As<ISourceDataPackageFetcher>()
                .SingleInstance();

            // Source Hits Fetcher
            builder.RegisterType<Analysis.DataProviders.FileSystems.SourceHitsDataFetcherCase>()
                .As<ISourceHitsDataFetcherCase>()
                .As<IMessageBusClient>()
                .SingleInstance();

            // Filesystem Hit Source Provider
            builder.RegisterType<HitSourceProviderFactory>()
                .As<IHitSourceProviderFactory>()
                .SingleInstance();

            // ManagerCacheInvalidator
            builder.RegisterType<ManagerCacheInvalidator>()
                .As<Manager.IManagerCacheInvalidator>()
                .SingleInstance();
            
            // Case Querier
            builder.RegisterType<CaseQuerierFactory>()
                .As<ICaseQuerierFactory>()
                .WithOptionalParameterType(typeof(IMutableTagsCommentsSyncController))
                .SingleInstance();

            //  Examine User Scan Helper
            builder.RegisterType<ExamineUserScanHelper>()
                .As<IExamineUserScanHelper>()
                .SingleInstance();
        }
        #endregion
    }
}
