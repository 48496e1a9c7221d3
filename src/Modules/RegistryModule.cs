/*
 * Registers the registry explorer's view models, tree builder and hive provider with Autofac as
 * singletons, so each shared interface resolves to one instance per container. Several are also
 * exposed as IMessageBusClient, so a consumer resolving all bus clients receives them alongside
 * their own interface. Where a constructor needs one specific implementation of a widely
 * registered service, a WithParameter predicate matches the parameter's exact type and supplies a
 * keyed resolution instead. The lambdas run only when a component is first resolved, so the order
 * of registrations here does not matter, but every key they name must be registered somewhere in
 * the container or resolution throws.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Application.RegistryViewer.Source;
using Zaldaro.Application.RegistryViewer.ViewModel;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.NavigationItems.Breadcrumb;
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.IEF.Examine.Modules;

internal class RegistryModule : Module {
    protected override void Load(ContainerBuilder builder) {

        
        #region registry 

        // The three .As calls expose one singleton under each service, so a message sent to the
        // bus client and a call through the view model interface reach the same object.
        builder.RegisterType<RegSearchViewModel>().As<IRegSearchViewModel>().As<IMessageBusClient>()
               .SingleInstance();
        builder.RegisterType<RegKeysViewModel>().As<IRegKeysViewModel>().As<IMessageBusClient>()
               .SingleInstance();
        builder.RegisterType<RegistryBreadcrumb>()
               .As<IBreadcrumb<Application.RegistryViewer.Model.IRegItem>>().As<IMessageBusClient>()
               .SingleInstance();

        // Only the IHighlighterProvider parameter is overridden, with the registry's mutable
        // highlighter; any other constructor parameters fall back to normal resolution.
        builder.RegisterType<RegistryKeyValuesViewModel>().As<IRegValuesViewModel>().As<IMessageBusClient>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider),
                              (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Registry))
               .SingleInstance();
        builder.RegisterType<RegFolderRowViewModel>().As<IRegFolderRowViewModel>().As<IMessageBusClient>()
               .SingleInstance();

        // Registered AsSelf rather than under an interface, so the explorer registration below can
        // resolve this concrete singleton by type and hand the same instance out in two roles.
        builder.RegisterType<RegistryHiveColumnViewModel>().AsSelf()
               .As<IMessageBusClient>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                              (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Registry))
               .SingleInstance();

        builder.RegisterType<RegTreeBuilder>().As<IRegTreeBuilder>().SingleInstance();
        builder.RegisterType<RegistryHiveItemsProvider>().As<IRegistryHiveItemsProvider>().SingleInstance();
        // Keyed rather than registered by plain interface, so this navigation option is reachable
        // only through the registry key, which the explorer below uses. It receives the refresh
        // stream broker, while the explorer gets the switch-to-registry broker.
        builder.RegisterType<RegistryHivesViewModel>().Keyed<INavigationViewOption>(ModuleHelper.Explorer.Registry)
               .As<IMessageBusClient>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                              (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                              (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker
                                  .RefreshSourceStream))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                              (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Registry))
               .SingleInstance();

        // The hive column view model is supplied twice, as the hit item provider and as the only
        // element of the view options array; because it is a singleton, both arguments are one
        // object.
        builder.RegisterType<RegistryExplorerViewModel>()
               .Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Registry)
               .WithParameter((pi, _) => pi.ParameterType == typeof(IRegistryHitItemsProvider),
                              (_, ctx) => ctx.Resolve<RegistryHiveColumnViewModel>())
               .WithParameter((pi, _) => pi.ParameterType == typeof(INavigationViewOption),
                              (_, ctx) => ctx.ResolveKeyed<INavigationViewOption>(ModuleHelper.Explorer.Registry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(System.Collections.Generic.IEnumerable<IViewOption>),
                              (_, ctx) => new[] { ctx.Resolve<RegistryHiveColumnViewModel>() })
               .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel),
                              (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Registry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ISingleItemCardsProvider<IHitItem>),
                              (_, ctx) => ctx.ResolveKeyed<ISingleItemCardsProvider<IHitItem>>(ModuleHelper.Explorer
                                  .Registry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                              (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker
                                  .SwitchToRegistry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IMultiItemCardFactory<IHitItem>[]),
                              (_, ctx) => ctx.ResolveKeyed<IMultiItemCardFactory<IHitItem>[]>(MultiItemCardFactoryModule
                                  .CardFactory
                                  .RegistryMeta))
               .SingleInstance();

        // Pulls in the same keyed highlighter used by the key values view model above, so
        // highlights set here appear in that view.
        builder.RegisterType<RegistrySearchAndHighlighterHandler>().AsSelf()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                              (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Registry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IGlobalKeywordSearch),
                              (_, ctx) => ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Registry))
               .WithParameter((pi, _) => pi.ParameterType == typeof(FilterBarViewModel),
                              (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Registry))
               .SingleInstance();
        #endregion
    }

}
