/*
 * Sets up, through Autofac, the services that supply hit data sets, cache them and clear those
 * caches, each registered as a single shared instance. Several cache invalidation sources are
 * registered as message bus clients. Two of them get an activation hook that resets the manager
 * caches and publishes refresh requests on a background task. Layer managers and layered contexts
 * are keyed by LayerManagerType and wired into a chain: HitDataSetManager takes the Route context,
 * whose manager takes the Navigation context, then Filter, then All.
 */
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Routes;
using Zaldaro.Axiom.Model.Case.Api.Hits.Context;
using Zaldaro.Manager;
using Zaldaro.Manager.Translation;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Translation;
using Zaldaro.ViewModels.Providers;
using System.Threading.Tasks;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class HitDataModule : Module
    {
        /// <summary>
        /// Keys that tell apart the four layer manager registrations and the four layered context
        /// registrations, so each level of the chain can ask for its neighbour by key.
        /// </summary>
        public enum LayerManagerType
        {
            All,
            Navigation,
            Filter,
            Route
        }

        protected override void Load(ContainerBuilder builder)
        {
            // A single registration exposed as two interfaces with SingleInstance gives both the
            // writable and the read-only view the same object, so they see the same state.
            builder.RegisterType<HitDataSetProvider>()
                .As<IHitDataSetProvider>()
                .As<IReadOnlyHitDataSetProvider>()
                .SingleInstance();
            builder.RegisterType<CacheEnabledManager>()
                .As<ICacheEnabledManager>()
                .SingleInstance();

            // Because this source is a singleton, OnActivating runs once and the Invalidate
            // handler is attached only once.
            builder.RegisterType<CaseRefreshedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .OnActivating(c =>
                {
                    // Resolved while the instance is being activated and captured by the handler,
                    // so each Invalidate does not resolve these again.
                    var managerCacheInvalidator = c.Context.Resolve<IManagerCacheInvalidator>();
                    var messageBus = c.Context.Resolve<IMessageBus>();

                    c.Instance.Invalidate += (s, eventArgs) =>
                    {
                        // Task.Run keeps the reset and publish off the thread that raised
                        // Invalidate. Within the task the request is published only after
                        // ResetCaches returns.
                        Task.Run(() =>
                        {
                            managerCacheInvalidator.ResetCaches();
                            // Inside the lambda, this refers to the module instance, so the module
                            // is the sender of the published request.
                            messageBus.Publish(this, new Analysis.DataProviders.MediaCategories.MediaCategoriesRequest());
                        });
                    };
                })
                .SingleInstance();

            // Same hook as the case-refreshed source, plus a tags request published after the
            // media categories request.
            builder.RegisterType<ExaminerDefinedArtifactDeletedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .OnActivating(c =>
                {
                    var managerCacheInvalidator = c.Context.Resolve<IManagerCacheInvalidator>();
                    var messageBus = c.Context.Resolve<IMessageBus>();

                    c.Instance.Invalidate += (s, eventArgs) =>
                    {
                        Task.Run(() =>
                        {
                            managerCacheInvalidator.ResetCaches();
                            messageBus.Publish(this, new Analysis.DataProviders.MediaCategories.MediaCategoriesRequest());
                            messageBus.Publish(this, new Analysis.DataProviders.Tags.TagsEventArgs.RequestTagsFromCaseEventArgs());
                        });
                    };
                })
                .SingleInstance();

            // The sources registered from here to NewScanAddedInvalidatorSource and on to
            // MediaCategoryChangedCacheInvalidatorSource get no activation hook in this module.
            // They are only exposed as bus clients and invalidation sources.
            builder.RegisterType<CaseOpenedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<CaseMergedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<SnippetCreatedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<DateFormatChangedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<NewScanAddedInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<TagChangedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<MediaCategoryChangedCacheInvalidatorSource>()
                .As<IMessageBusClient, ICacheInvalidationSource>()
                .SingleInstance();

            builder.RegisterType<DataContextOptimizer>()
                .As<IHitDataContextOptimizer>()
                .SingleInstance();

            builder.RegisterType<SimpleHitDataSetCache>()
                .As<IMutableHitDataSetCache>()
                .SingleInstance();

            builder.RegisterType<DataContextTranslator>()
                .As<ITranslator<IHitDataContext, Data.IHitDataContext>>()
                .SingleInstance();

            builder.RegisterType<HitDataSetFetcher>()
                .As<IHitDataSetFetcher>()
                .SingleInstance();

            builder.RegisterType<CacheInvalidator>()
                .As<ICacheInvalidator>()
                .SingleInstance();

            builder.RegisterType<SelectedHitTracker>()
                .As<ISelectedHitTracker>()
                .SingleInstance();

            // The bottom of the chain: no ILayeredContext override is given, so its constructor is
            // filled by default resolution.
            builder.RegisterType<AllLayerManager>()
                .Keyed<ILayerManager>(LayerManagerType.All)
                .SingleInstance();

            // The predicate matches the constructor parameter by type and supplies the
            // Navigation-keyed context instead of default resolution. For example, resolving the
            // Route manager pulls in the Navigation context, which pulls in the Navigation
            // manager, and so on down to All.
            builder.RegisterType<RouteLayerManager>()
                .Keyed<ILayerManager>(LayerManagerType.Route)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayeredContext), (_, ctx) => ctx.ResolveKeyed<ILayeredContext>(LayerManagerType.Navigation))
                .SingleInstance();

            builder.RegisterType<RouteViewInfoProvider>()
                .As<IRouteViewInfoProvider>()
                .SingleInstance();

            // The Navigation manager sits on the Filter level of the chain.
            builder.RegisterType<ArtifactNavigationLayerManager>()
                .Keyed<ILayerManager>(LayerManagerType.Navigation)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayeredContext), (_, ctx) => ctx.ResolveKeyed<ILayeredContext>(LayerManagerType.Filter))
                .SingleInstance();

            // The Filter manager sits on the All level, which closes the chain.
            builder.RegisterType<FilterLayerManager>()
                .Keyed<ILayerManager>(LayerManagerType.Filter)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayeredContext), (_, ctx) => ctx.ResolveKeyed<ILayeredContext>(LayerManagerType.All))
                .SingleInstance();

            // Four LayeredContext registrations, each keyed and singleton, give four separate
            // instances. Each one is handed the layer manager that has its own key.
            builder.RegisterType<LayeredContext>()
                .Keyed<ILayeredContext>(LayerManagerType.All)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayerManager), (_, ctx) => ctx.ResolveKeyed<ILayerManager>(LayerManagerType.All))
                .SingleInstance();

            builder.RegisterType<LayeredContext>()
                .Keyed<ILayeredContext>(LayerManagerType.Filter)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayerManager), (_, ctx) => ctx.ResolveKeyed<ILayerManager>(LayerManagerType.Filter))
                .SingleInstance();

            builder.RegisterType<LayeredContext>()
                .Keyed<ILayeredContext>(LayerManagerType.Navigation)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayerManager), (_, ctx) => ctx.ResolveKeyed<ILayerManager>(LayerManagerType.Navigation))
                .SingleInstance();

            builder.RegisterType<LayeredContext>()
                .Keyed<ILayeredContext>(LayerManagerType.Route)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayerManager), (_, ctx) => ctx.ResolveKeyed<ILayerManager>(LayerManagerType.Route))
                .SingleInstance();

            // One registration with two As calls, so the cache that serves layer managers is also
            // the instance that receives bus messages.
            builder.RegisterType<LayerManagerCache>()
                .As<ILayerManagerCache<IHitDataContext, IHitDataSet>>()
                .As<IMessageBusClient>()
                .SingleInstance();

            // The entry point of the chain: the manager gets the Route-keyed context, and building
            // it resolves every level below.
            builder.RegisterType<HitDataSetManager>()
                .As<IHitDataSetManager>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILayeredContext), (_, ctx) => ctx.ResolveKeyed<ILayeredContext>(LayerManagerType.Route))
                .SingleInstance();

            builder.RegisterType<HitDataSetPeeker>()
                .As<IHitDataSetPeeker>()
                .SingleInstance();

            builder.RegisterType<HitsDataFetcher>()
                .As<IHitDataFetcher>()
                .SingleInstance();
        }
    }
}
