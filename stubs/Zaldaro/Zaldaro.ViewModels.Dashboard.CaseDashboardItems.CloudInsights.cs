// Stand-in for the cloud insights items of the case dashboard: only the members the program uses.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights
{
    public interface IAccountAvailabilityInfoFactory { }
    public class AccountAvailabilityInfoFactory : IAccountAvailabilityInfoFactory { }
    public interface ICloudAccountsProvider { }
    public class CloudAccountsProvider : ICloudAccountsProvider { }

    public class CaseDashBoardExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationView;
        public CaseDashBoardExplorerViewModel(Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationView, Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdown, Zaldaro.ViewModels.ViewOptions.IViewOption view, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker switchToDashboardBroker) { NavigationView = navigationView; ViewDropdown = viewDropdown; View = view; SwitchToDashboardBroker = switchToDashboardBroker; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationView { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel ViewDropdown { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewOption View { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker SwitchToDashboardBroker { get; }
    }

    public class CaseDashboardNavigationViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Dashboard";
        public bool IsDefaultView { get; set; }
    }

    public class CaseDashboardViewModel : Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CloudArtifactsDocumentationService : Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights.ICloudArtifactsDocumentationService
    {
    }

    public class DashboardExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationView;
        public DashboardExplorerViewModel(Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationView, Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdown, Zaldaro.ViewModels.ViewOptions.IViewOption view, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker switchToDashboardBroker) { NavigationView = navigationView; ViewDropdown = viewDropdown; View = view; SwitchToDashboardBroker = switchToDashboardBroker; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationView { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel ViewDropdown { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewOption View { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker SwitchToDashboardBroker { get; }
    }

    public class DashboardExportHelper : Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights.IDashboardExportHelper
    {
    }

    public class DashboardNavigationViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Dashboard";
        public bool IsDefaultView { get; set; }
    }

    public class DashboardViewModel : Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface ICloudArtifactsDocumentationService
    {
    }

    public interface IDashboardExportHelper
    {
    }
}
