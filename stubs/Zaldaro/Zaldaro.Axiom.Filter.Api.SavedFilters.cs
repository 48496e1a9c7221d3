// Stand-in for Zaldaro.Axiom.Filter.Api.SavedFilters: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Axiom.Filter.Api.SavedFilters
{
    public class DateTimeFilterHistoryProvider : Zaldaro.Axiom.Filter.Api.SavedFilters.IDateTimeFilterHistoryProvider
    {
    }

    public class EvidenceFilterFactory : Zaldaro.ViewModels.FilterBar.SavedFilters.IEvidenceFilterFactory
    {
    }

    public class FilterNameLookup : Zaldaro.ViewModels.FilterBar.IFilterNameLookup
    {
    }

    public class GlobalSavedFiltersRepository : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersRepository
    {
    }

    public interface IDateTimeFilterHistoryProvider
    {
    }

    public interface IFilterStore
    {
    }

    public interface IRelativeDateTimeFilterCommandFactory
    {
    }

    public interface ISavedFilterFactory
    {
    }

    public interface ISavedFilterHelper
    {
    }

    public interface ISavedFiltersController
    {
    }

    public interface ISavedFiltersExporter
    {
    }

    public interface ISavedFiltersImporter
    {
    }

    public interface ISavedFiltersManager
    {
    }

    public interface ISavedFiltersRepository
    {
    }

    public interface ISavedFiltersSerializer
    {
    }

    public class LocalSavedFiltersRepository : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersRepository
    {
    }

    public class ManualFilterCacheInvalidationSource : Zaldaro.Analysis.Data.DataSets.IFilterCacheInvalidationSource
    {
    }

    public class RelativeDateTimeFilterCommandFactory : Zaldaro.Axiom.Filter.Api.SavedFilters.IRelativeDateTimeFilterCommandFactory
    {
    }

    public class SavedFilterFactory : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFilterFactory
    {
    }

    public class SavedFilterHelper : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFilterHelper
    {
    }

    public class SavedFiltersController : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SavedFiltersExporter : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersExporter
    {
    }

    public class SavedFiltersImporter : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersImporter
    {
    }

    public class SavedFiltersManager : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersManager
    {
    }

    public class SavedFiltersSerializer : Zaldaro.Axiom.Filter.Api.SavedFilters.ISavedFiltersSerializer
    {
    }
}
