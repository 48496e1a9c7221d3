/*
 * Registers the tag, comment and profile services with Autofac. These include data fetchers,
 * message bus clients, view model factories, the import, export and manage commands, and
 * per-target count providers. Load registers the tag services itself and then calls the three
 * helper methods. Every registration is a single instance, so each type is built at most once per
 * container and shared by every interface it is exposed as. Several types are registered as
 * IMessageBusClient or ICachedCountProvider. Resolving those as IEnumerable yields all of them,
 * while resolving one alone yields the last registered.
 */
namespace Zaldaro.IEF.Examine.Modules
{
    using System.Collections.Generic;
    using Autofac;
    using Manager;
    using Manager.Syncing;
    using Messaging;
    using Analysis.DataProviders;
    using Analysis.DataProviders.Comments;
    using Analysis.DataProviders.Counts;
    using Analysis.DataProviders.Profiles;
    using Analysis.DataProviders.Startup;
    using Analysis.DataProviders.Tags;
    using Analysis.DataProviders.TagSyncing;
    using Model.Case;
    using Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles;
    using Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags;
    using ValueConverters;
    using System.Windows.Data;
    using Zaldaro.Export.Api.Helpers;

    /// <summary>
    /// Used to register all of the dependencies for the Profiles and Tags.
    /// </summary>
    internal class TagsCommentsAndProfilesModule : Module
    {
        /// <summary>
        /// Shared key that ties the keyed converter registration to the parameter lookup in
        /// TagViewModelFactory's registration; both use this constant, so renaming it here keeps
        /// the pair matched.
        /// </summary>
        public const string TagNameLocalizationMultiValueConverter = "TagNameLocalizationMultiValueConverter";
        
        protected override void Load(ContainerBuilder builder)
        {
            // One TagsProvider instance serves as both a message bus client and ITagsProvider, so
            // any state it holds is seen through either interface.
            builder.RegisterType<TagsProvider>().As<IMessageBusClient>().As<ITagsProvider>().SingleInstance();
            // Registered only under a key, so it does not satisfy a plain IMultiValueConverter
            // dependency; consumers must request it by key, as the next registration does.
            builder.RegisterType<TagNameLocalizationConverter>()
                .Keyed<IMultiValueConverter>(TagNameLocalizationMultiValueConverter)
                .SingleInstance();
            // The predicate matches any constructor parameter typed IMultiValueConverter and
            // supplies the keyed converter; without it Autofac would look for an unkeyed
            // IMultiValueConverter and fail to resolve the factory if none is registered.
            builder.RegisterType<TagViewModelFactory>()
                .As<ITagViewModelFactory>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IMultiValueConverter),
                    (_, ctx) => ctx.ResolveKeyed<IMultiValueConverter>(TagNameLocalizationMultiValueConverter))
                .SingleInstance();
            builder.RegisterType<ImportTagsCommand>().As<IImportTagsCommand>().SingleInstance();
            builder.RegisterType<ExportTagsCommand>().As<IExportTagsCommand>().SingleInstance();
            // A lambda is used because the exporter list is assembled by hand; it runs on first
            // resolve and the resulting collection is reused afterwards, with exporters passed in
            // text, JSON, XML order.
            builder.Register(_ =>
                {
                    var exporters = new List<ICollectionExporter>
                    {
                        new TextCollectionExporter(),
                        new JsonCollectionExporter(),
                        new XmlCollectionExporter()
                    };
                    return new ExportCollection(exporters);
                })
                .As<IExportCollection>()
                .SingleInstance();
            builder.RegisterType<ManageTagsCommand>().As<IManageTagsCommand>().SingleInstance();
            builder.RegisterType<TagSyncingReloadService>().As<ITagSyncingReloadService>().SingleInstance();
            builder.RegisterType<StartupTagSyncingHelper>().As<IStartupTagSyncingHelper>().SingleInstance();
            builder.RegisterType<TagManagerCache>().As<ITagManagerCache>().SingleInstance();
            builder.RegisterType<TagSyncingHelper>().As<ITagSyncingHelper>().SingleInstance();
            builder.RegisterType<ManageTagsViewModelFactory>().As<IManageTagsViewModelFactory>().SingleInstance();
            builder.RegisterType<TagsDataFetcher>().As<ITagsDataFetcher>().SingleInstance();
            // Another IMessageBusClient registration alongside TagsProvider; both appear when
            // IMessageBusClient is resolved as a collection.
            builder.RegisterType<TagsMessageBusClient>().As<IMessageBusClient>().SingleInstance();

            RegisterTagCountProviders(builder);
            RegisterCommentCountProviders(builder);

            RegisterProfilesAndComments(builder);
        }

        protected void RegisterProfilesAndComments(ContainerBuilder builder)
        {
            // Comments are fetched through the generic data fetcher closed over INote, so
            // dependencies must ask for ICommentsDataFetcher<INote> exactly.
            builder.RegisterType<CommentsDataFetcher>().As<ICommentsDataFetcher<INote>>().SingleInstance();
            builder.RegisterType<CommentsMessageBusClient>().As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<ProfileFactory>().As<IProfileFactory>().SingleInstance();
            builder.RegisterType<ProfilesDataFetcher>().As<IProfilesDataFetcher>().SingleInstance();
            builder.RegisterType<ProfilesMessageBusClient>().As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<ProfileViewModelFactory>().As<IProfileViewModelFactory>().SingleInstance();
            builder.RegisterType<ManageProfilesViewModelFactory>().As<IManageProfilesViewModelFactory>().SingleInstance();

            builder.RegisterType<ManageProfilesCommand>().As<IManageProfilesCommand>().SingleInstance();
            builder.RegisterType<ImportProfilesCommand>().As<IImportProfilesCommand>().SingleInstance();
            builder.RegisterType<ExportProfilesCommand>().As<IExportProfilesCommand>().SingleInstance();
        }

        /// <summary>
        /// Each of the five providers is exposed three ways: its own interface, the shared
        /// ITagCountProvider and ICachedCountProvider. Because they are single instances, all three
        /// resolve to the same object, and state held by a provider is shared across them.
        /// </summary>
        private void RegisterTagCountProviders(ContainerBuilder builder)
        {
            builder.RegisterType<ArtifactTagCountProvider>()
                .As<IArtifactTagCountProvider>()
                .As<ITagCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<HitSetTagCountProvider>()
                .As<IHitSetTagCountProvider>()
                .As<ITagCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<SourceTagCountProvider>()
                .As<ISourceTagCountProvider>()
                .As<ITagCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<MediaTagCountProvider>()
                .As<IMediaTagCountProvider>()
                .As<ITagCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<TimelineTagCountProvider>()
                .As<ITimelineTagCountProvider>()
                .As<ITagCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
        }

        /// <summary>
        /// Follows the same three-way pattern for four comment count providers, bringing
        /// ICachedCountProvider to nine registrations across both methods.
        /// </summary>
        private void RegisterCommentCountProviders(ContainerBuilder builder)
        {
            builder.RegisterType<ArtifactCommentCountProvider>()
                .As<IArtifactCommentCountProvider>()
                .As<ICommentCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<SourceCommentCountProvider>()
                .As<ISourceCommentCountProvider>()
                .As<ICommentCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<MediaCommentCountProvider>()
                .As<IMediaCommentCountProvider>()
                .As<ICommentCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
            builder.RegisterType<TimelineCommentCountProvider>()
                .As<ITimelineCommentCountProvider>()
                .As<ICommentCountProvider>()
                .As<ICachedCountProvider>()
                .SingleInstance();
        }
    }
}
