// Stand-in for Zaldaro.ViewModels.FilterBar.FilterOption (the filter options and their highlighter translators): only the members src/ uses.
using Zaldaro.ViewModels.Highlighting;
namespace Zaldaro.ViewModels.FilterBar.FilterOption
{
    public class CachedFilterOptionToHighlighterTranslator : IFilterOptionToHighlighterTranslator
    {
    }

    public class FilterOptionToHighlighterTranslator : global::Zaldaro.ViewModels.Highlighting.IHighlighterTranslator<System.Collections.Generic.IReadOnlyCollection<global::Zaldaro.ViewModels.FilterBar.FilterOption.IFilterOption>>
    {
    }

    public interface IFilterOption
    {
    }
    public class ArtifactExplorerArtifactFilterOptionProvider : Zaldaro.ViewModels.FilterBar.IArtifactFilterOptionProvider
    {
    }

    public class ArtifactFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ConversationFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FilterHitIdListViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FilterSourceListViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class GeoLocationBoundingBoxFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IColumnFilterViewModel
    {
    }

    public interface IOptionResultProvider
    {
    }

    public class KeywordListFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class OptionResultProvider : Zaldaro.ViewModels.FilterBar.FilterOption.IOptionResultProvider
    {
    }

    public class PartialHitsFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class PercentageColumnFilterViewModel : Zaldaro.ViewModels.FilterBar.FilterOption.IColumnFilterViewModel
    {
    }

    public class PhotoDnaMatchFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ProfilesFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SkinToneFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
