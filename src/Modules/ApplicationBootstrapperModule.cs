/*
 * Registers the application's startup services with an Autofac container: a theme provider, the
 * application bootstrapper, a shutdown wrapper, a theme merger and a long series of startup steps.
 * Most steps are registered under IBootstrapper, so a consumer resolving
 * IEnumerable<IBootstrapper> gets them in the order they are registered here. The message bus step
 * and the view step are registered under their own interfaces and are not part of that collection.
 * Every registration in the module is a single shared instance per container. Several steps
 * receive keyed or explicitly chosen constructor arguments through parameter predicates instead of
 * the default registration of that type.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.Theme;
using Zaldaro.Analytics;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.AppStartup.EventBrokerComponents;
using Zaldaro.IEF.Examine.AppStartup.KeyBinding;
using Zaldaro.IEF.Examine.Modules.ViewRelatedModules;
using Zaldaro.IEF.Examine.ViewModels;
using Zaldaro.IEF.Examine.ViewModels.Commands;
using Zaldaro.IEF.Examine.ViewModels.MyCollections;
using Zaldaro.IEF.Examine.ViewModels.RegistryViewer;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.InteractionEventArgs.EventBrokers;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
  internal class ApplicationBootstrapperModule : Autofac.Module
  {
    /// <summary>
    /// Autofac calls this when the module is added to a ContainerBuilder, and nothing is resolved
    /// here, only registered. Inserting a new IBootstrapper line changes where that step falls in
    /// the enumerated order.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
      builder.RegisterType<CurrentThemeProvider>().As<ICurrentThemeProvider>().SingleInstance();
      builder.RegisterType<ApplicationBootstrapper>().As<IApplicationBootstrapper>().SingleInstance();
      builder.RegisterType<SoftwareRenderingBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<VlcBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<ThemeBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<ThemeMerger>().As<IThemeMerger>().SingleInstance();
      // The predicate needs both the ILogger type and the parameter name "tagsLogger", so renaming
      // that constructor parameter leaves it to the default ILogger registration without any
      // error. If no service is registered under the "tagsLogger" key, resolving this step throws.
      builder.RegisterType<LoggerBootstrapper>().As<IBootstrapper>().WithParameter((pi, _) => pi.ParameterType == typeof (Zaldaro.Logging.ILogger) && pi.Name == "tagsLogger", (_, ctx) => ctx.ResolveKeyed<Zaldaro.Logging.ILogger>("tagsLogger")).SingleInstance();
      builder.RegisterType<DirectoryBootstrapper>().As<IBootstrapper>().SingleInstance();
      // The predicates match on type only, so every constructor parameter of a given type gets the
      // same value. Only the row option comes from a keyed registration, and the three column
      // options resolve their default registrations.
      builder.RegisterType<DefaultViewBootstrapper>().As<IBootstrapper>().SingleInstance().WithParameter((pi, _) => pi.ParameterType == typeof (IArtifactRowViewOption), (_, ctx) => ctx.ResolveKeyed<IArtifactRowViewOption>(HitViewsModule.ViewModelKey.Row)).WithParameter((pi, _) => pi.ParameterType == typeof (IArtifactMultiColumnViewOption), (_, ctx) => ctx.Resolve<IArtifactMultiColumnViewOption>()).WithParameter((pi, _) => pi.ParameterType == typeof (IArtifactSingleColumnViewOption), (_, ctx) => ctx.Resolve<IArtifactSingleColumnViewOption>()).WithParameter((pi, _) => pi.ParameterType == typeof (IArtifactClassicColumnViewOption), (_, ctx) => ctx.Resolve<IArtifactClassicColumnViewOption>()).SingleInstance();
      builder.RegisterType<LicensingBootstrapper>().As<IBootstrapper>().SingleInstance();
      // MessageBusClientBootstrapper is registered only as IMessageBusBootstrapper and is
      // therefore absent from the IBootstrapper collection.
      builder.RegisterType<MessageBusClientBootstrapper>().As<IMessageBusBootstrapper>().SingleInstance();
      builder.RegisterType<TempDirectoryBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<MachineIdentifierBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<WebBrowserLoaderWrapperBootstrapper>().As<IBootstrapper>().SingleInstance();
      // The two IProductAwareAnalyticsManager parameters share a type and are told apart only by
      // parameter name, each mapped to its own string key. A renamed parameter would fall back to
      // an unkeyed registration of the interface.
      builder.RegisterType<TelemetryBootstrapper>().As<IBootstrapper>().SingleInstance().WithParameter((pi, _) => pi.ParameterType == typeof (IProductAwareAnalyticsManager) && pi.Name == "gainsightAnalyticsManager", (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("EXAMINE_GAINSIGHT_MANAGER_KEY")).WithParameter((pi, _) => pi.ParameterType == typeof (IProductAwareAnalyticsManager) && pi.Name == "applicationInsightsAnalyticsManager", (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY"));
      builder.RegisterType<CacheInvalidatorBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<ShutdownWrapper>().As<IShutdownWrapper>().SingleInstance();
      builder.RegisterType<FeatureBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<KeyBindingBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<DataAnalyticsBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<RelationshipBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<JobsBootstrapper>().As<IBootstrapper>().SingleInstance();
      // Three IInteractionArtifactViewOptionEventBroker parameters are matched by name to
      // different keyed brokers. The other predicates match on type alone, so any second parameter
      // of the same type would receive the same keyed instance.
      builder.RegisterType<EventBrokerBootstrapper>().As<IBootstrapper>().SingleInstance().WithParameter((pi, _) => pi.ParameterType == typeof (IArtifactThumbnailViewOption), (_, ctx) => ctx.Resolve<IArtifactThumbnailViewOption>()).WithParameter((pi, _) => pi.ParameterType == typeof (DropdownViewModel), (_, ctx) => ctx.ResolveKeyed<DropdownViewModel>("RECURSIVE_FILE_DROPDOWN_KEY")).WithParameter((pi, _) => pi.ParameterType == typeof (IInteractionArtifactViewOptionEventBroker) && pi.Name == "switchToArtifactColumnViewEventBroker", (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactColumnView)).WithParameter((pi, _) => pi.ParameterType == typeof (IInteractionArtifactViewOptionEventBroker) && pi.Name == "switchToMapEventBroker", (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap)).WithParameter((pi, _) => pi.ParameterType == typeof (IInteractionArtifactViewOptionEventBroker) && pi.Name == "switchToArtifactThumbnailEventBroker", (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail)).WithParameter((pi, _) => pi.ParameterType == typeof (IInteractionConversationEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionConversationEventBroker>("ConversationEvent")).WithParameter((pi, _) => pi.ParameterType == typeof (IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystemRecursive)).SingleInstance();
      builder.RegisterType<ConversationBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<RegistryExplorerBootstrapper>().As<IBootstrapper>().SingleInstance();
      // ViewBootstrapper is registered as IAsyncBootstrapper, separate from the synchronous
      // IBootstrapper steps. Its view option is the thumbnail view, and its dropdown is the
      // multi-item view dropdown.
      builder.RegisterType<ViewBootstrapper>().As<IAsyncBootstrapper>().SingleInstance().WithParameter((pi, _) => pi.ParameterType == typeof (IViewOption), (_, ctx) => ctx.ResolveKeyed<IViewOption>(ModuleHelper.View.Thumbnail)).WithParameter((pi, _) => pi.ParameterType == typeof (IViewDropdownViewModel), (_, ctx) => ctx.ResolveKeyed<IViewDropdownViewModel>("MultiItemViewChangeDropdownKey"));
      builder.RegisterType<FilterBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<ExplorerBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<MapBootsrapper>().As<IBootstrapper>().SingleInstance();
      // Any ICommand parameter receives the command keyed as MediaExplorer, not an arbitrary
      // ICommand registration.
      builder.RegisterType<FindSimilarBootstrapper>().As<IBootstrapper>().SingleInstance().WithParameter((pi, _) => pi.ParameterType == typeof (ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.MediaExplorer));
      builder.RegisterType<KeywordsBootstrapper>().As<IBootstrapper>().SingleInstance();
      builder.RegisterType<UtilityBootstrapper>().As<IBootstrapper>().SingleInstance();
      // As the last IBootstrapper registration, this step comes last when the collection is
      // enumerated, and under Autofac's last-wins rule it is also what a single IBootstrapper
      // resolve would return.
      builder.RegisterType<ShutDownBootstrapper>().As<IBootstrapper>().SingleInstance();
    }
  }
}
