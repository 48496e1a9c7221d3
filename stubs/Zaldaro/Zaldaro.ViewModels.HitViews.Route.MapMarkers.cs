// Stand-in for Zaldaro.ViewModels.HitViews.Route.MapMarkers: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Route.MapMarkers
{
    public class ArtifactRowViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IArtifactRowViewOption, Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }

    public class ConversationViewModel : Zaldaro.ViewModels.HitViews.IConversationViewModel, Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public void RefreshArtifacts(object parameter) { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }

    public class CustomMapMarkerService : Zaldaro.ViewModels.HitViews.Route.MapMarkers.ICustomMapMarkerService, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CustomMapMarkerViewModelProvider : Zaldaro.ViewModels.HitViews.Route.MapMarkers.ICustomMapMarkerViewModelProvider
    {
    }

    public class FileSystemRowViewModel : Zaldaro.ViewModels.HitViews.Route.MapMarkers.IFileSystemRowViewModel, Zaldaro.ViewModels.ViewOptions.DropdownOptions.IFileSystemViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface ICustomMapMarkerService
    {
    }

    public interface ICustomMapMarkerViewModelProvider
    {
    }

    public interface IFileSystemRowViewModel
    {
    }
}
