// Stand-in for Zaldaro.ViewModels.FilterBar.Relationships: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.Relationships
{
    public class RelationshipEvidenceFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class RelationshipTypeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class RelationshipsFilterBarViewModel : Zaldaro.ViewModels.FilterBar.IFilterBarViewModel
    {
        public RelationshipsFilterBarViewModel(Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipContextUpdater relationshipContextUpdater, Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch globalKeywordSearch, Zaldaro.Features.IFeature feature, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.Commands.ILicensedRelayCommandFactory licensedRelayCommandFactory, object value, Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFiltersViewModel savedFiltersViewModel, Zaldaro.Features.IFeatureManager featureManager, Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker) { RelationshipContextUpdater = relationshipContextUpdater; GlobalKeywordSearch = globalKeywordSearch; Feature = feature; EventHandlerRunner = eventHandlerRunner; LicensedRelayCommandFactory = licensedRelayCommandFactory; Value = value; SavedFiltersViewModel = savedFiltersViewModel; FeatureManager = featureManager; PortableCaseTracker = portableCaseTracker; }
        public Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipContextUpdater RelationshipContextUpdater { get; }
        public Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch.IGlobalKeywordSearch GlobalKeywordSearch { get; }
        public Zaldaro.Features.IFeature Feature { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.Commands.ILicensedRelayCommandFactory LicensedRelayCommandFactory { get; }
        public object Value { get; }
        public Zaldaro.ViewModels.FilterBar.SavedFilters.ISavedFiltersViewModel SavedFiltersViewModel { get; }
        public Zaldaro.Features.IFeatureManager FeatureManager { get; }
        public Zaldaro.Analysis.DataProviders.IPortableCaseTracker PortableCaseTracker { get; }
        public System.Collections.Generic.List<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel> Filters { get; } = new System.Collections.Generic.List<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel>();
        public void AddRelationshipFilters(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel> filters) => Filters.AddRange(filters);
    }
}
