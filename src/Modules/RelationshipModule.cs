/*
 * Registers the relationship explorer's components with an Autofac container: data fetching and
 * data set providers, the undoable data context and its history, link commands, type converters,
 * card providers, the graph browser host, and the row, graph and explorer view models. Every
 * registration uses SingleInstance, so each component is built once per container and shared by
 * all its consumers. Several components are also exposed as IMessageBusClient, so anything
 * resolving the collection of message bus clients gets these same shared instances. Keyed
 * registrations connect the pieces: the browser host, graph view model and build state provider
 * are registered under keys that later factory lambdas resolve with the same keys.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.RelationshipDataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Relationship;
using Zaldaro.Axiom.Filter.Api;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Axiom.Model.Case.Api.Hitsets;
using Zaldaro.Axiom.Model.Case.Api.Relationships;
using Zaldaro.Axiom.Model.Case.Api.Sources;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces;
using Zaldaro.Controls.ViewModels.Jobs;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Jobs;
using Zaldaro.Manager;
using Zaldaro.Manager.Relationship.RelationshipConfigurations;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;
using Zaldaro.Utilities.Memento;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.HitItems.Relationship;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.KeyBindings;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers;
using Zaldaro.ViewModels.ViewOptions;
using static Zaldaro.IEF.Examine.Modules.EventBrokerModule;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class RelationshipModule : Module
    {
        /// <summary>
        /// Key for the build state provider registration and for its resolution by the explorer
        /// view model. It is public so other code can resolve with the same string; an unkeyed
        /// resolve of IBuildStateProvider will not find this registration.
        /// </summary>
        public const string RELATIONSHIP_BUILD_STATE_PROVIDER_KEY = "RELATIONSHIP_BUILD_STATE_PROVIDER_KEY";

        protected override void Load(ContainerBuilder builder)
        {
            //DataProviders
            builder.RegisterType<RelationshipDataItemFactory>().As<IRelationshipDataItemFactory>().SingleInstance();
            builder.RegisterType<RelationshipDataFetcher>().As<IRelationshipDataFetcher>().SingleInstance();
			builder.RegisterType<RelationshipMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            // One SingleInstance registration exposed under two interfaces yields one object, so
            // code resolving either interface gets the same provider.
            builder.RegisterType<RelationshipDataSetProvider>().As<IRelationshipDataSetProvider>().As<IReadOnlyRelationshipDataSetProvider>().SingleInstance();
            builder.RegisterType<RelationshipItemFactory>().As<IRelationshipItemFactory>().SingleInstance();
            // Each of these is also added as IMessageBusClient, and because the registration is
            // SingleInstance, the bus client and the loader or provider are the same object.
            builder.RegisterType<RelationshipItemsLoader>().As<IRelationshipItemsLoader>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<RelationshipItemsProvider>().As<IRelationshipItemsProvider>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<BuildConnectionsProgressDetailsViewModel>().As<IBuildConnectionsProgressDetails>().SingleInstance();
            builder.RegisterType<MementoOriginator<IRelationshipDataContext>>().As<IMementoOriginator<IRelationshipDataContext>>().SingleInstance();
			// A lambda builds the context because its constructor takes two null arguments plus
			// new labels, node coordinates, graph transform and filter store. With SingleInstance
			// the lambda runs only on the first resolve.
			builder.Register(c => new RelationshipDataContext(null, null, new RelationshipNodeLabels(), new RelationshipNodeCoordinates(), new RelationshipGraphTransform(), new FilterStore())).As<IRelationshipDataContext>().SingleInstance();
			builder.RegisterType<MementoCaretaker<IRelationshipDataContext>>().As<IMementoCaretaker<IRelationshipDataContext>>().SingleInstance();
            builder.RegisterType<RelationshipDataContextHistory>().As<IRelationshipDataContextHistory>().SingleInstance();
            builder.RegisterType<RelationshipDataContextManager>().As<IRelationshipDataContextManager>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<RelationshipContextUpdater>().As<IRelationshipContextUpdater>().SingleInstance();
            // Built by hand because two arguments share the type IInteractionEventBroker and
            // differ only by key. The feature is also resolved by key, and the argument order must
            // match the constructor's parameter order.
            builder.Register(c => new RelationshipLinkCommandFactory(c.Resolve<IMessageBus>(), c.ResolveKeyed<IInteractionEventBroker>(EventBroker.SwitchToRelationship), c.Resolve<IRelationshipContextUpdater>(), c.ResolveKeyed<IFeature>("ExamineFullFeature"), c.ResolveKeyed<IInteractionEventBroker>(EventBroker.ResetRelationshipBrowserEvent))).As<IRelationshipLinkCommandFactory>().SingleInstance();
            builder.RegisterType<ConnectionNodeTypeHitSetConverter>().As<IConnectionNodeTypeConverter<HitSetType>>().SingleInstance();
            builder.RegisterType<FragmentConnectionTypeRelationConverter>().As<IFragmentConnectionTypeConverter<RelationType>>().SingleInstance();
            builder.RegisterType<AlternateConnectionToTypeConverter>().As<IAlternateConnectionToTypeConverter<string>>().SingleInstance();
            builder.RegisterType<ArtifactRelationshipConfigurationProvider>().As<IRelationshipConfigurationProvider>().SingleInstance();
            builder.RegisterType<RelationshipItemMenuFactory>().As<IRelationshipItemMenuFactory>().SingleInstance();
            // Registered only under the key, not as a plain IBuildStateProvider.
            builder.RegisterType<RelationshipBuildStateProvider>().Keyed<IBuildStateProvider>(RELATIONSHIP_BUILD_STATE_PROVIDER_KEY).SingleInstance();
            // The graph view model lambda resolves the host with this same key, so both refer to
            // one host instance.
            builder.RegisterType<RelationshipBrowserHost>().Keyed<IWebBrowserHost>(ModuleHelper.Explorer.Relationships).SingleInstance();
            builder.RegisterType<RelationshipBrowserScriptingHelper>().As<IRelationshipBrowserScriptingHelper>().SingleInstance();
            builder.RegisterType<RelationshipDataToJsonConverter>().As<IRelationshipDataToJsonConverter>().SingleInstance();
			builder.RegisterType<RelationshipGraphTemplate>().As<IRelationshipGraphTemplate>().SingleInstance();
            // Card providers are resolved under the relationships explorer key, and the multi-item
            // card factory arrays under metadata keys. The provider therefore receives only the
            // components registered with those keys.
            builder.Register(ctx => new RelationshipItemCardsProvider(
				ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships),				
				ctx.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships),				
                ctx.ResolveKeyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(MultiItemCardFactoryModule.CardFactory.ArtifactMeta),
				ctx.ResolveKeyed<IMultiItemCardFactory<ISource>[]>(MultiItemCardFactoryModule.CardFactory.FileSystemMeta)))
                .As<IRelationshipItemCardsProvider>()
                .SingleInstance();
            // Exposed as the relationships INavigationViewOption key, which the explorer view
            // model below resolves. Because it is SingleInstance and also a bus client, that view
            // option and the bus client are one object.
            builder.Register(ctx => new RelationshipGraphViewModel
            (
                ctx.Resolve<IMessageBus>(),
                ctx.Resolve<IEventHandlerRunner>(),
                ctx.Resolve<IRelationshipContextUpdater>(),
                ctx.Resolve<IRelationshipDataSetProvider>(),
                ctx.ResolveKeyed<IWebBrowserHost>(ModuleHelper.Explorer.Relationships),
                ctx.Resolve<IRelationshipBrowserScriptingHelper>(),
                ctx.Resolve<IRelationshipDataToJsonConverter>(),
                ctx.Resolve<IRelationshipGraphTemplate>(),
                ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                ctx.Resolve<IPortableCaseTracker>(),
                ctx.Resolve<IRelationshipBuildingJobTracker>(),
                ctx.Resolve<IExplorerKeyBindingHelper>(),
                ctx.Resolve<ITypeIdFactory>(),
                ctx.ResolveKeyed<IInteractionEventBroker>(EventBroker.ResetRelationshipBrowserEvent)
            ))
                .Keyed<INavigationViewOption>(ModuleHelper.Explorer.Relationships)
                .As<IMessageBusClient>()
                .SingleInstance();
            // WithParameter matches constructor parameters by type. An IHighlighterProvider
            // parameter gets the highlighter keyed for relationship rows, an IContextUpdater
            // parameter gets the relationship context updater, and the remaining parameters are
            // auto-resolved.
            builder.RegisterType<RelationshipRowViewModel>().AsSelf()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.RelationshipsRow))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.Resolve<IRelationshipContextUpdater>())
                .As<IMessageBusClient>()
                .SingleInstance();
            // The rows array holds one entry, the shared row view model. Each keyed argument needs
            // a matching keyed registration, or resolving the explorer fails.
            builder.Register(ctx => new RelationshipExplorerViewModel(
                    ctx.ResolveKeyed<INavigationViewOption>(ModuleHelper.Explorer.Relationships),
                    new[] { ctx.Resolve<RelationshipRowViewModel>() },
                    ctx.Resolve<IViewDropDownFactory>(),
                    ctx.ResolveKeyed<IInteractionEventBroker>(EventBroker.SwitchToRelationship),
                    ctx.ResolveKeyed<IInteractionEventBroker>(EventBroker.RefreshSourceStream),
                    ctx.Resolve<IRelationshipItemsProvider>(),
                    ctx.Resolve<IEventHandlerRunner>(),
                    ctx.Resolve<ICancellationTokenSourceFactory>(),
                    ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Relationships),
                    ctx.Resolve<IRelationshipItemCardsProvider>(),
                    ctx.ResolveKeyed<IBuildStateProvider>(RELATIONSHIP_BUILD_STATE_PROVIDER_KEY),
                    ctx.ResolveKeyed<System.Windows.Input.ICommand>(CommandModule.BuildCommandType.Relationships),
                    ctx.Resolve<Controls.ViewModels.Dialogs.IDialogService>(),
                    ctx.Resolve<IJobsManager>(),
                    ctx.Resolve<ICaseQuerier>(),
                    ctx.ResolveKeyed<IInteractionStateChangedEventBroker>(StateChangedEventBroker.RelationshipViewActive),
                    ctx.Resolve<IExplorerController>()))
                .Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Relationships)
                .As<IMessageBusClient>()
                .SingleInstance();
        }
    }
}
