// Stand-in for Zaldaro.ViewModels.HitViews: the hit views' view models.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.HitViews
{
    public interface IWorldMapViewModel : Zaldaro.ViewModels.ViewOptions.IViewOption
    {
    }

    public interface IConversationViewModel
    {
        void RefreshArtifacts(object parameter);
    }

    public class HitSortViewModelFactory : IHitSortViewModelFactory
    {
    }

    public interface IHitSortViewModelFactory
    {
    }
    public class ViewDropDownFactory : IViewDropDownFactory
    {
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel Create(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> viewOptions, string name) => new Zaldaro.ViewModels.ViewOptions.ViewDropdownViewModel(viewOptions, name);
    }

    public class BuildConnectionsProgressDetailsViewModel : Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IBuildConnectionsProgressDetails
    {
    }

    public interface IRegFolderRowViewModel
    {
    }

    public interface IRegKeysViewModel
    {
    }

    public interface IRegValuesViewModel
    {
    }

    public class RegFolderRowViewModel : Zaldaro.ViewModels.HitViews.IRegFolderRowViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RegKeysViewModel : Zaldaro.ViewModels.HitViews.IRegKeysViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ArtifactThumbnailViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.ViewModels.ViewOptions.IArtifactThumbnailViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }
}
