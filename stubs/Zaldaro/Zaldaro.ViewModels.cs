// Stand-in for Zaldaro.ViewModels: the UI dispatch helper (runs the action at once, there is no UI thread here) and the application state.
using System;

namespace Zaldaro.ViewModels
{
    public interface IDispatchHelper
    {
        void Run(Action action);
    }

    public class DispatchHelperWrapper : IDispatchHelper
    {
        public void Run(Action action) => action();
    }

    public interface IApplicationStateManager
    {
    }

    public class CreateEvidenceSourceReportDialogViewModelFactory : ICreateEvidenceSourceReportDialogViewModelFactory
    {
    }

    public interface ICreateEvidenceSourceReportDialogViewModelFactory
    {
    }

    public interface ILoadingOverlayViewModel
    {
    }

    public interface IOfficerWellnessReminderController
    {
    }

    public interface IRestartAsAdminDialogViewModelFactory
    {
    }

    public class LoadingOverlayViewModel : ILoadingOverlayViewModel
    {
    }

    public class Named
    {
    }

    public class RestartAsAdminDialogViewModelFactory : IRestartAsAdminDialogViewModelFactory
    {
    }

    public interface IMediaCategoryThumbnailShortcutHelper
    {
    }

    /// <summary>The main layout; it is initialised when built.</summary>
    public class MainLayoutViewModel : global::Zaldaro.Messaging.IMessageBusClient
    {
        public MainLayoutViewModel(global::Zaldaro.Messaging.IMessageBus messageBus,
                                   global::Zaldaro.ViewModels.StatusBar.IStatusBarViewModel statusBarViewModel,
                                   ILoadingOverlayViewModel loadingOverlayViewModel,
                                   global::Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService,
                                   global::Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner,
                                   System.Collections.Generic.IEnumerable<global::Zaldaro.ViewModels.Explorers.IExplorerViewModel> explorers,
                                   global::Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel explorerDropdown,
                                   global::Zaldaro.ViewModels.Explorers.IExplorerResetter explorerResetter,
                                   global::Zaldaro.ViewModels.Explorers.IFilterResetter filterResetter,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker resetCurrentExplorerBroker,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker resetCurrentFilterBroker,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker refreshCaseBroker,
                                   global::Zaldaro.ViewModels.ViewOptions.IViewOption launchModeView,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker triggerExportBroker,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionStateChangedEventBroker canExecuteExportBroker,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionStateChangedEventBroker canClassifyHitsBroker,
                                   global::Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper explorerKeyBindingHelper,
                                   global::Zaldaro.Utilities.Timing.IIdleTracker idleTracker,
                                   global::Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing.ITelemetryTimeTrackerManager telemetryTimeTrackerManager,
                                   global::Zaldaro.ViewModels.QuickTips.IQuickTipsDialogViewModelFactory quickTipsDialogViewModelFactory,
                                   global::Zaldaro.Features.IFeature corporateFeature,
                                   IOfficerWellnessReminderController officerWellnessReminderController,
                                   global::Zaldaro.Manager.Syncing.ITagSyncingHelper tagSyncingHelper)
        {
            LaunchModeView = launchModeView;
        }

        /// <summary>The view the layout opens in; null for the default.</summary>
        public global::Zaldaro.ViewModels.ViewOptions.IViewOption LaunchModeView { get; }

        public System.Threading.Tasks.Task Initialization { get; } = System.Threading.Tasks.Task.CompletedTask;
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
