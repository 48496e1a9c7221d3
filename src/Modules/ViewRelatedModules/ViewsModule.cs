/*
 * Registers the view option, view dropdown and main window view models, with the main layout built
 * by a hand-written delegate. When the command line requests file system mode, that delegate
 * resolves the file system navigation view and raises the SwitchToFileSystem event before
 * constructing the layout, passing the view in as the launch view; otherwise the launch view is
 * null. The layout and the main window are each exposed under their own service and as
 * IMessageBusClient, one instance per registration. The thumbnail view option is picked out of all
 * registered view options by runtime type.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Zaldaro.Manager.Syncing;
using Zaldaro.Ief.Examine;
using Zaldaro.Ief.Examine.Filters;
using Zaldaro.Ief.Examine.Filters.CategoryOption;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.FieldFilter;
using Zaldaro.ViewModels.FilterBar.FieldFilter.AttributeFilter;
using Zaldaro.ViewModels.FilterBar.FieldFilter.GpsFilter;
using Zaldaro.ViewModels.FilterBar.FieldFilter.TimeFilter.GlobalTimeFilter;
using Zaldaro.ViewModels.FilterBar.FieldFilter.TimeFilter.GpsTimeFilter;
using Zaldaro.ViewModels.FilterBar.FilterOption;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.KeyBindings;
using Zaldaro.ViewModels.MediaCategories;
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.QuickTips;
using Zaldaro.ViewModels.StatusBar;
using Zaldaro.ViewModels.ViewOptionDetails;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using Zaldaro.Features;

namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
    class ViewsModule : Module
    {
        /// <summary>
        /// Keys under which the classic and column view option details singletons are registered.
        /// </summary>
        public const string ClassicViewOptionKey = "ClassicViewOptionKey";

        public const string ColumnViewOptionKey = "ColumnViewOptionKey";

        public const string LaunchModeView = "LaunchModeView";

        protected override void Load(ContainerBuilder builder)
        {
            // sort view model
            builder.RegisterType<HitSortViewModelFactory>().As<IHitSortViewModelFactory>();

            // view details
            builder.RegisterType<ColumnViewOptionDetails>().Keyed<IViewOptionDetails>(ColumnViewOptionKey)
                .SingleInstance();
            // Keyed singletons: the classic and column details are two separate objects, each
            // reached only through its own key.
            builder.RegisterType<ClassicViewOptionDetails>().Keyed<IViewOptionDetails>(ClassicViewOptionKey)
                .SingleInstance();

            builder.RegisterType<SortDropdownOptionFactory>().As<ISortDropdownOptionFactory>().SingleInstance();
            builder.RegisterType<FragmentFilterDropdownViewModel>().As<IFragmentFilterDropdownViewModel>().SingleInstance();

            // Resolving the collection constructs every registered IViewOption, then takes the
            // first that is an ArtifactThumbnailViewModel; with SingleInstance this lookup runs
            // once and its result is kept for the Thumbnail key.
            builder.Register(c => c.Resolve<IEnumerable<IViewOption>>().FirstOrDefault(x => x is ArtifactThumbnailViewModel))
                   .Keyed<IViewOption>(ModuleHelper.View.Thumbnail)
                   .SingleInstance();

            builder.RegisterType<ViewDropDownFactory>().As<IViewDropDownFactory>().SingleInstance();
            builder.RegisterType<CurrentViewOptionProvider>().As<ICurrentViewOptionProvider>().SingleInstance();

            // The delegate runs once, on the first resolve of this registration, so the
            // launch-mode check and the event raised below happen only at that moment.
            builder.Register(c =>
                             {
                                 // Stays null unless the launch mode is file system, and the
                                 // layout receives it as is.
                                 IViewOption launchModeView = null;

                                 // if app was launched in file system mode
                                 var launchMode = c.Resolve<Analysis.DataProviders.Startup.ICommandLineParameters>()?.Mode;
                                 // If ICommandLineParameters resolves to null, the ?. makes
                                 // launchMode null and this comparison is false, so launchModeView
                                 // stays null.
                                 if (launchMode == Analysis.DataProviders.Startup.LaunchMode.FileSystem)
                                 {
                                     // Resolved by string key and later passed to the layout as
                                     // its launch view.
                                     launchModeView = c.ResolveKeyed<INavigationViewOption>("FILE_SYSTEM_NAVIGATION_VIEW_KEY");

                                     // switch to file system
                                     c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem).RaiseEvent();
                                 }

                                 // Constructed after the optional SwitchToFileSystem event, so the
                                 // layout cannot have handled that event itself; argument order
                                 // must match the MainLayoutViewModel constructor, with
                                 // launchModeView between the RefreshCase and TriggerExport
                                 // brokers.
                                 return new MainLayoutViewModel(c.Resolve<IMessageBus>(),
                                                                c.Resolve<IStatusBarViewModel>(),
                                                                c.Resolve<ILoadingOverlayViewModel>(),
                                                                c.Resolve<Controls.ViewModels.Dialogs.IDialogService>(),
                                                                c.Resolve<IEventHandlerRunner>(),
                                                                c.Resolve<IEnumerable<IExplorerViewModel>>(),
                                                                c.ResolveKeyed<IViewDropdownViewModel>("ExplorerDropDownKey"),
                                                                c.Resolve<IExplorerResetter>(),
                                                                c.Resolve<IFilterResetter>(),
                                                                c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.ResetCurrentExplorer),
                                                                c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.ResetCurrentFilter),
                                                                c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase),
                                                                launchModeView,
                                                                c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.TriggerExport),
                                                                c.ResolveKeyed<IInteractionStateChangedEventBroker>(EventBrokerModule.StateChangedEventBroker.CanExecuteExport),
                                                                c.ResolveKeyed<IInteractionStateChangedEventBroker>(EventBrokerModule.StateChangedEventBroker.CanClassifyHits),
                                                                c.Resolve<IExplorerKeyBindingHelper>(),
                                                                c.Resolve<Utilities.Timing.IIdleTracker>(),
                                                                c.Resolve<Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing.ITelemetryTimeTrackerManager>(),
                                                                c.Resolve<IQuickTipsDialogViewModelFactory>(),
                                                                c.ResolveKeyed<IFeature>("AxiomCorporateFeature"),
                                                                c.Resolve<IOfficerWellnessReminderController>(),
                                                                c.Resolve<ITagSyncingHelper>());
                             })
                   .As<MainLayoutViewModel>().As<IMessageBusClient>()
                   .SingleInstance();

            // Every constructor parameter of type IEnumerable<IMenuItemViewModel> receives the
            // menu items registered under TOP_LEVEL_MENU_KEY instead of every menu item in the
            // container; the single instance serves both IMainViewModel and IMessageBusClient.
            builder.RegisterType<MainWindowViewModel>()
                   .As<IMainViewModel>().As<IMessageBusClient>()
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IEnumerable<Controls.ViewModels.MenuBar.IMenuItemViewModel>),
                                  (pi, ctx) => ctx.ResolveKeyed<IEnumerable<Controls.ViewModels.MenuBar.IMenuItemViewModel>>("TOP_LEVEL_MENU_KEY"))
                   .SingleInstance();
        }
    }
}
