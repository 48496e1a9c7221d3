// Stand-in for Zaldaro.ViewModels.FilterBar.FindSimilarImages: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.FindSimilarImages
{
    public class FindSimilarImagesFilterMediaExplorerViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FindSimilarImagesFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
