// Stand-in for Zaldaro.ViewModels.FilterBar.MediaCategories: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.MediaCategories
{
    public class CategoryFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IMediaCategoryItemsFactory
    {
    }

    public class MediaCategoriesFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaCategoryItemsFactory : Zaldaro.ViewModels.FilterBar.MediaCategories.IMediaCategoryItemsFactory
    {
    }
}
