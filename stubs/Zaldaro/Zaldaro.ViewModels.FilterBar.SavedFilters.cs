// Stand-in for Zaldaro.ViewModels.FilterBar.SavedFilters: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.SavedFilters
{
    public class AdvancedDynamicFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class DataTypeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class DateRangeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class DateTimeFilterBuilder : Zaldaro.ViewModels.FilterBar.SavedFilters.IDateTimeFilterBuilder
    {
    }

    public class DateTimeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IDateTimeFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class EvidenceFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FilterViewModelLookup : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModelLookup
    {
    }

    public class HitSetTypeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public interface IAdvancedFilterViewModel
    {
    }

    public interface IDateTimeFilterBuilder
    {
    }

    public interface IDateTimeFilterViewModel
    {
    }

    public interface IEvidenceFilterFactory
    {
    }

    public interface IFilterViewModel
    {
    }

    public interface IFilterViewModelLookup
    {
    }

    public interface IRelativeDateTimeFilterDialogViewModel
    {
    }

    public interface IRelativeDateTimeFilterViewModel
    {
    }

    public interface ISavedFilterDialogViewModelFactory
    {
    }

    public interface ISavedFiltersViewModel
    {
    }

    public class PrimaryNodeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class RelativeDateTimeFilterDialogViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IRelativeDateTimeFilterDialogViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RelativeDateTimeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IRelativeDateTimeFilterViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SavedFilterNameDialogViewModelFactory : Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFilterDialogViewModelFactory
    {
    }

    public class SavedFiltersViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFiltersViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SelectedNodeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class TagsFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }
}
