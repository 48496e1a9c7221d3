/*
 * Registers the timeline feature's services, view models and dialogs in an Autofac container so
 * they can be resolved together. Every registration uses SingleInstance, so anything that resolves
 * the same service gets one shared object. For example, the navigation view and the timeline view
 * both act on one context updater. Several components are registered by key rather than by type,
 * and the later registrations fetch them back by key, either through WithParameter rules or
 * through explicit constructor calls. Components that are also registered as IMessageBusClient use
 * that same single instance for their bus role.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.Timeline;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Relationship;
using Zaldaro.Analysis.DataProviders.Timeline;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Axiom.Model.Case.Api.Sources;
using Zaldaro.Axiom.Model.Case.Api.Timeline;
using Zaldaro.ControlHelpers;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.Jobs;
using Zaldaro.Data.Timeline;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Jobs.DataAnalysis.Cases;
using Zaldaro.Locales.Localization;
using Zaldaro.Manager;
using Zaldaro.Manager.Timeline;
using Zaldaro.Manager.Timeline.Details;
using Zaldaro.Manager.Timeline.MetadataLookup;
using Zaldaro.Messaging;
using Zaldaro.Model.Case;
using Zaldaro.Model.Case.Timeline;
using Zaldaro.Model.JobKeys;
using Zaldaro.Model.JobModel;
using Zaldaro.Resources.Properties;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.HitItems.Timeline;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency Injector module for TimelineViewModels.
    /// </summary>
    internal class TimelineModule : Module
    {
        /// <summary>
        /// Ties the build state provider registration to the two consumers that request it
        /// explicitly. A keyed registration is not returned for a plain IBuildStateProvider
        /// request.
        /// </summary>
        public const string TimelineProviderKey = "TimelineProviderKey";
        /// <summary>
        /// Key for the navigation view option, which the explorer registration at the end resolves
        /// and passes by position.
        /// </summary>
        public const string TimelineNavigationViewKey = "TimelineNavigationViewKey";
        /// <summary>
        /// The foreground and background keys let two implementations of one color provider
        /// interface coexist. Each consumer parameter picks one of them by key.
        /// </summary>
        public const string TimelineColorProviderForeground = "TimelineColorProviderForeground";
        public const string TimelineColorProviderBackground = "TimelineColorProviderBackground";

        /// <summary>
        /// The timeline localizer is built from a dictionary that routes each timeline item type to
        /// its own localizer. Artifact items go to the concrete ArtifactDataLocalizer, and file
        /// system items go to whatever IFileSystemDataLocalizer resolves to.
        /// </summary>
        protected override void Load( ContainerBuilder builder )
        {
            //Timeline
            builder.Register( c => new TimelineDataLocalizer( new Dictionary<ITimelineItemType, IDataLocalizer>
                                                  {
                                                      { TimelineItemType.Artifact, c.Resolve<ArtifactDataLocalizer>() },
                                                      { TimelineItemType.FileSystem, c.Resolve<IFileSystemDataLocalizer>() }
                                                  } ) )
                   .As<ITimelineDataLocalizer>()
                   .SingleInstance();

            // The item factory, virtual item factory, display order service and field mappings are
            // plain type registrations. Autofac fills their constructor dependencies from the
            // container.
            builder.RegisterType<TimelineItemFactory>()
                   .As<ITimelineItemFactory>()
                   .SingleInstance();

            builder.RegisterType<VirtualTimelineItemFactory>()
                   .As<IVirtualItemFactory<IVirtualTimelineItem>>()
                   .SingleInstance();

            builder.RegisterType<TimelineDisplayOrderService>()
                   .As<ITimelineDisplayOrderService>()
                   .SingleInstance();

            builder.RegisterType<TimelineFieldMappings>()
                   .As<ITimelineFieldMappings>()
                   .SingleInstance();

            builder.RegisterType<TimelineManagerFactory>().As<ITimelineManagerFactory>().SingleInstance();

            builder.RegisterType<TimelineDataFetcher>().As<ITimelineDataFetcher>().SingleInstance();

            // Registered only under TimelineProviderKey, so a constructor asking for
            // IBuildStateProvider without a matching WithParameter rule will not get this
            // provider.
            builder.RegisterType<TimelineBuildStateProvider>()
                   .Keyed<IBuildStateProvider>(TimelineProviderKey)
                   .SingleInstance();

            // Exposed both as its own class and as a message bus client, and with SingleInstance
            // both requests return the same object. The parameter rule feeds it the keyed build
            // state provider, the same instance the timeline builder receives.
            builder.RegisterType<TimelineMessageBusClient>()
                   .AsSelf()
                   .As<IMessageBusClient>()
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( IBuildStateProvider ), ( _, ctx ) => ctx.ResolveKeyed<IBuildStateProvider>( TimelineProviderKey ) )
                   .SingleInstance();

            builder.RegisterType<BuildTimelineProgressDetailsViewModel>()
                   .As<IBuildTimelineProgressDetailsViewModel>()
                   .SingleInstance();

            // Published under its own interface and as IMessageBusClient, like the context updater
            // and items provider below. One instance backs both services, so bus messages and
            // interface calls reach the same object.
            builder.RegisterType<TimelineItemsLoader>()
                   .As<ITimelineItemsLoader>()
                   .As<IMessageBusClient>()
                   .SingleInstance();

            // One data set provider serves both the writable and the read-only interface.
            // Read-only consumers therefore hold the same object the writable side changes.
            builder.RegisterType<TimelineDataSetProvider>()
                   .As<ITimelineDataSetProvider>()
                   .As<IReadOnlyTimelineDataSetProvider>()
                   .SingleInstance();

            // Registered under the layer cache interface closed over the timeline data context and
            // data set types. Only requests for exactly that closed generic type receive it.
            builder.RegisterType<TimelineManagerCache>()
                   .As<ILayerManagerCache<ITimelineDataContext, ITimelineDataSet>>()
                   .SingleInstance();

            builder.RegisterType<TimelineDataContextManager>()
                   .As<ITimelineDataContextManager>()
                   .SingleInstance();

            // This singleton updater is also injected into the navigation view model and, through
            // the IContextUpdater rule, into the timeline view model. Both of them therefore act
            // on one updater.
            builder.RegisterType<TimelineContextUpdater>()
                   .As<ITimelineContextUpdater>()
                   .As<IMessageBusClient>()
                   .SingleInstance();

            builder.RegisterType<TimelineItemsProvider>()
                   .As<ITimelineItemsProvider>()
                   .As<IMessageBusClient>()
                   .SingleInstance();

            // Built with an explicit constructor call instead of RegisterType, so the argument
            // order must match the constructor's parameter order. The explorer registration
            // fetches it by TimelineNavigationViewKey.
            builder.Register( c => new SuperTimelineNavigationViewModel( c.Resolve<IMessageBus>(),
                                                                         c.Resolve<IEventHandlerRunner>(),
                                                                         c.Resolve<ITimelineContextUpdater>() ) )
                   .Keyed<INavigationViewOption>( TimelineNavigationViewKey )
                   .SingleInstance();

            builder.RegisterType<TimelineItemHelper>()
                   .As<ITimelineItemHelper>()
                   .SingleInstance();

            // Two color providers share one interface and are separated only by key. The timeline
            // view model registration routes each to its matching constructor parameter.
            builder.RegisterType<TimelineFieldCategoryForegroundColorProvider>()
                   .Keyed<ITimelineFieldCategoryColorProvider>( TimelineColorProviderForeground )
                   .SingleInstance();

            builder.RegisterType<TimelineFieldCategoryBackgroundColorProvider>()
                   .Keyed<ITimelineFieldCategoryColorProvider>( TimelineColorProviderBackground )
                   .SingleInstance();

            builder.RegisterType<SuperTimelineItemContextMenuFactory>()
                   .As<IViewOptionMenuItemFactory<ISuperTimelineViewOption>>()
                   .SingleInstance();

            // The timeline view option is keyed by the explorer key and is also a bus client. The
            // two ICommand parameters and the two color provider parameters share a type, so their
            // rules tell them apart only by parameter name. Renaming one of those constructor
            // parameters makes its rule stop matching. The IContextUpdater parameter receives the
            // timeline-specific updater singleton rather than any other registration of that
            // interface.
            builder.RegisterType<SuperTimelineViewModel>()
                   .Keyed<IViewOption>( ModuleHelper.Explorer.Timeline )
                   .As<IMessageBusClient>()
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( IViewOptionMenuItemFactory<ISuperTimelineViewOption> ),
                                   ( _, ctx ) => ctx.Resolve<IViewOptionMenuItemFactory<ISuperTimelineViewOption>>() )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ICommand ) && pi.Name == "buildTimelineCommand",
                                   ( _, ctx ) => ctx.ResolveKeyed<ICommand>( CommandModule.BuildCommandType.Timeline ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ICommand ) && pi.Name == "openLocationInExternalAppCommand",
                                   ( _, ctx ) => ctx.ResolveKeyed<ICommand>( "OpenLocationInExternalAppCommandKey" ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ITimelineFieldCategoryColorProvider ) &&
                                                pi.Name.Equals( "timelineFieldCategoryBackgroundColorProvider" ),
                                   ( _, ctx ) => ctx.ResolveKeyed<ITimelineFieldCategoryColorProvider>( TimelineColorProviderBackground ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ITimelineFieldCategoryColorProvider ) &&
                                                pi.Name.Equals( "timelineFieldCategoryForegroundColorProvider" ),
                                   ( _, ctx ) => ctx.ResolveKeyed<ITimelineFieldCategoryColorProvider>( TimelineColorProviderForeground ) )
                   .WithParameter( ( pi, _ )  => pi.ParameterType == typeof( IContextUpdater ),
                                   ( _, ctx ) => ctx.Resolve<ITimelineContextUpdater>() )
                   .SingleInstance();

            // DateTime values are not container services, so both bounds are supplied by parameter
            // name. minimumDate gets DateTime.MinValue and maximumDate gets DateTime.MaxValue,
            // which passes the full span of DateTime as the bounds. The dialog itself is one
            // shared instance.
            builder.RegisterType<SelectDateTimeRangeDialog>()
                   .As<ISelectDateTimeRangeDialog>()
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( DateTime ) && pi.Name.Equals( "minimumDate" ),
                                   ( _, __ ) => DateTime.MinValue )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( DateTime ) && pi.Name.Equals( "maximumDate" ),
                                   ( _, __ ) => DateTime.MaxValue )
                   .SingleInstance();

            // Each cards dependency is chosen by its exact parameter type. The artifact and file
            // system single-item providers are resolved with the explorer key. The arrays of
            // multi-item card factories are resolved with the artifact metadata key or the file
            // system metadata key.
            builder.RegisterType<TimelineItemCardsProvider>()
                   .As<ITimelineItemCardsProvider>()
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ISingleItemCardsProvider<IVirtualArtifactHitItem> ),
                                   ( _, ctx ) => ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>( ModuleHelper.Explorer.Timeline ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ISingleItemCardsProvider<IFileSystemHitItem> ),
                                   ( _, ctx ) => ctx.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>( ModuleHelper.Explorer.Timeline ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( IMultiItemCardFactory<IScanArtifactRecord>[] ),
                                   ( _, ctx ) => ctx.ResolveKeyed<IMultiItemCardFactory<IScanArtifactRecord>[]>( MultiItemCardFactoryModule.CardFactory.ArtifactMeta ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( IMultiItemCardFactory<ISource>[] ),
                                   ( _, ctx ) => ctx.ResolveKeyed<IMultiItemCardFactory<ISource>[]>( MultiItemCardFactoryModule.CardFactory.FileSystemMeta ) )
                   .SingleInstance();

            // The builder's ICommand rule matches by type alone, so every ICommand parameter in
            // its constructor receives the timeline build command. It also gets the same keyed
            // build state provider as TimelineMessageBusClient.
            builder.RegisterType<TimelineBuilder>()
                   .As<ITimelineBuilder>()
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( ICommand ),
                                   ( _, ctx ) => ctx.ResolveKeyed<ICommand>( CommandModule.BuildCommandType.Timeline ) )
                   .WithParameter( ( pi, _ ) => pi.ParameterType == typeof( IBuildStateProvider ),
                                   ( _, ctx ) => ctx.ResolveKeyed<IBuildStateProvider>( TimelineProviderKey ) )
                   .SingleInstance();

            // Constructed explicitly, so each argument must sit at its constructor position. The
            // options array holds only the view option resolved by the explorer key, which is the
            // SuperTimelineViewModel singleton registered above. The navigation option is the one
            // keyed by TimelineNavigationViewKey. The several interaction event brokers are told
            // apart only by their keys, and the card state factory comes from the expanded-state
            // key. The result is keyed as the timeline explorer and also joins the bus clients.
            builder.Register( ctx => new SuperTimelineExplorerViewModel( ctx.Resolve<IMessageBus>(),
                                                                         ctx.Resolve<ICaseQuerier>(),
                                                                         ctx.Resolve<IEventHandlerRunner>(),
                                                                         ctx.Resolve<ITimelineItemsProvider>(),
                                                                         ctx.ResolveKeyed<INavigationViewOption>( TimelineNavigationViewKey ),
                                                                         new IViewOption[]
                                                                         {
                                                                             ctx.ResolveKeyed<IViewOption>( ModuleHelper.Explorer.Timeline )
                                                                         },
                                                                         ctx.Resolve<IViewDropDownFactory>(),
                                                                         ctx.ResolveKeyed<IFilterBarViewModel>( ModuleHelper.Explorer.Timeline ),
                                                                         ctx.ResolveKeyed<IInteractionEventBroker>( EventBrokerModule.EventBroker.SwitchToSuperTimelineExplorer ),
                                                                         ctx.Resolve<ICancellationTokenSourceFactory>(),
                                                                         ctx.Resolve<ITimelineItemCardsProvider>(),
                                                                         ctx.ResolveKeyed<IInteractionEventBroker>( EventBrokerModule.EventBroker.SwitchToSuperTimelineNoBuild ),
                                                                         ctx.Resolve<ITimelineBuilder>(),
                                                                         ctx.ResolveKeyed<IInteractionEventBroker>( EventBrokerModule.EventBroker.RefreshCase ),
                                                                         ctx.ResolveKeyed<IInteractionEventBroker>( EventBrokerModule.EventBroker.RefreshSourceStream ),
                                                                         ctx.Resolve<IDialogService>(),
                                                                         ctx.Resolve<ISelectDateTimeRangeDialog>(),
                                                                         ctx.Resolve<IApplicationSettings>(),
                                                                         ctx.ResolveKeyed<ICardStateFactory>( "CARD_STATE_FACTORY_EXPANDED" ),
	                                                                     ctx.Resolve<IDispatchHelper>() ) )
                   .Keyed<IExplorerViewModel>( ModuleHelper.Explorer.Timeline )
                   .As<IMessageBusClient>()
                   .SingleInstance();
        }
    }
}
