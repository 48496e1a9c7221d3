// Stand-in for Zaldaro.ViewModels.FilterBar.MediaAttributes: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.MediaAttributes
{
    public interface IMediaAttributeOptionFactory
    {
    }

    public interface IMediaAttributeOptionItemFactory
    {
    }

    public class MediaAttributeOptionFactory : Zaldaro.ViewModels.FilterBar.MediaAttributes.IMediaAttributeOptionFactory
    {
    }

    public class MediaAttributeOptionItemFactory : Zaldaro.ViewModels.FilterBar.MediaAttributes.IMediaAttributeOptionItemFactory
    {
    }

    public class MediaAttributesFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
