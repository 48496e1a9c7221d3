// Stand-in for Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch: the global keyword search handlers.
namespace Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch
{
    public class RegistrySearchAndHighlighterHandler
    {
        public void Setup()
        {
        }
    }

    public class AdvancedSearchFilterDialog : Zaldaro.Controls.ViewModels.Dialogs.IDialogViewModel
    {
    }

    public class AdvancedSearchFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IAdvancedFilterViewModel
    {
    }

    public class AdvancedSearchOptionsCommand : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IAdvancedSearchOptionsCommand
    {
    }

    public class FilterBarViewModel : Zaldaro.ViewModels.FilterBar.IFilterBarViewModel
    {
        public FilterBarViewModel(Zaldaro.Analysis.Data.DataSets.IContextUpdater contextUpdater, Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch globalKeywordSearch, Zaldaro.Features.IFeature feature, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.Commands.ILicensedRelayCommandFactory licensedRelayCommandFactory, object fileSystemAdvancedSearchOptionsCommand, Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFiltersViewModel savedFiltersViewModel, Zaldaro.Copilot.ViewModels.ICopilotOptionsCommand copilotOptionsCommand, Zaldaro.Features.IFeatureManager featureManager, Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker) { ContextUpdater = contextUpdater; GlobalKeywordSearch = globalKeywordSearch; Feature = feature; EventHandlerRunner = eventHandlerRunner; LicensedRelayCommandFactory = licensedRelayCommandFactory; FileSystemAdvancedSearchOptionsCommand = fileSystemAdvancedSearchOptionsCommand; SavedFiltersViewModel = savedFiltersViewModel; CopilotOptionsCommand = copilotOptionsCommand; FeatureManager = featureManager; PortableCaseTracker = portableCaseTracker; }
        public Zaldaro.Analysis.Data.DataSets.IContextUpdater ContextUpdater { get; }
        public Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch GlobalKeywordSearch { get; }
        public Zaldaro.Features.IFeature Feature { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.Commands.ILicensedRelayCommandFactory LicensedRelayCommandFactory { get; }
        public object FileSystemAdvancedSearchOptionsCommand { get; }
        public Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFiltersViewModel SavedFiltersViewModel { get; }
        public Zaldaro.Copilot.ViewModels.ICopilotOptionsCommand CopilotOptionsCommand { get; }
        public Zaldaro.Features.IFeatureManager FeatureManager { get; }
        public Zaldaro.Analysis.DataProviders.IPortableCaseTracker PortableCaseTracker { get; }
        public System.Collections.Generic.List<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel> Filters { get; } = new System.Collections.Generic.List<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel>();
        public void AddFilters(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel> filters) => Filters.AddRange(filters);
    }

    public class GlobalArtifactKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch
    {
    }

    public class GlobalArtifactPortableKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch
    {
    }

    public class GlobalFileSystemKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch
    {
    }

    public class GlobalMediaExplorerKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class GlobalRegistryKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch
    {
    }

    public class GlobalRelationshipKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch
    {
    }

    public class GlobalSuperTimelineKeywordSearch : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IAdvancedSearchOptionsCommand
    {
    }

    public interface IGlobalKeywordSearch
    {
    }

    public interface IRegSearchViewModel
    {
    }

    public class RegSearchViewModel : Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IRegSearchViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
