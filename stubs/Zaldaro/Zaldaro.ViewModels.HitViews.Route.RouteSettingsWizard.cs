// Stand-in for Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard
{
    public interface IMultiArtifactColumnRouteViewModel
    {
    }

    public interface IMultiArtifactRouteViewOption
    {
    }

    public interface IReselectRouteDialogBuilder
    {
    }

    public interface IRouteSettingsDateRangeViewModelFactory
    {
    }

    public interface IRouteSettingsWizardCommand
    {
    }

    public interface IRouteSettingsWizardViewModelFactory
    {
    }

    public interface IRouteViewModel
    {
    }

    public class MultiArtifactColumnRouteViewModel : Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IMultiArtifactColumnRouteViewModel, Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IMultiArtifactRouteViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public MultiArtifactColumnRouteViewModel(string layoutName, string telemetryName) { LayoutName = layoutName; TelemetryName = telemetryName; }
        public string LayoutName { get; }
        public string TelemetryName { get; }
    }

    public class ReselectRouteDialogBuilder : Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IReselectRouteDialogBuilder
    {
    }

    public class RouteSettingsDateRangeViewModelFactory : Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IRouteSettingsDateRangeViewModelFactory
    {
    }

    public class RouteSettingsWizardCommand : Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IRouteSettingsWizardCommand
    {
    }

    public class RouteSettingsWizardViewModelFactory : Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IRouteSettingsWizardViewModelFactory
    {
    }

    public class RouteViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard.IRouteViewModel, Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public RouteViewModel(Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBar, Zaldaro.Analysis.Data.DataSets.IContextUpdater contextUpdater, Zaldaro.ViewModels.ViewOptions.IArtifactRowViewOption rowView, Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker switchToArtifactColumnViewEventBroker, System.Windows.Input.ICommand exportRouteCommand, System.Windows.Input.ICommand exportRouteRequestCommand, Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel hitGeoCoordinateBuildProgressDetailsViewModel) { FilterBar = filterBar; ContextUpdater = contextUpdater; RowView = rowView; SwitchToArtifactColumnViewEventBroker = switchToArtifactColumnViewEventBroker; ExportRouteCommand = exportRouteCommand; ExportRouteRequestCommand = exportRouteRequestCommand; HitGeoCoordinateBuildProgressDetailsViewModel = hitGeoCoordinateBuildProgressDetailsViewModel; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBar { get; }
        public Zaldaro.Analysis.Data.DataSets.IContextUpdater ContextUpdater { get; }
        public Zaldaro.ViewModels.ViewOptions.IArtifactRowViewOption RowView { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker SwitchToArtifactColumnViewEventBroker { get; }
        public System.Windows.Input.ICommand ExportRouteCommand { get; }
        public System.Windows.Input.ICommand ExportRouteRequestCommand { get; }
        public Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel HitGeoCoordinateBuildProgressDetailsViewModel { get; }
    }
}
