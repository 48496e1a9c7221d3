// Stand-in for Zaldaro.ViewModels.FilterBar.FileSystems: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.FileSystems
{
    public class FileAttributeFilterViewModel : Zaldaro.ViewModels.FilterBar.FileSystems.IFileAttributeFilterViewModel, Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class FileSizeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
        public FileSizeFilterViewModel(Zaldaro.Analysis.Data.SourceDataSets.ISourceContextUpdater sourceContextUpdater, Zaldaro.ViewModels.FilterBar.NumericColumnFilter.NumericBasicColumnFilter numericBasicColumnFilter, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Messaging.IMessageBusErrorLogger messageBusErrorLogger) { }
    }

    public class FileSystemKeywordSearchFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.ViewModels.FilterBar.NumericColumnFilter.IDynamicFilterViewModel
    {
    }

    public interface IFileAttributeFilterViewModel
    {
    }
}
