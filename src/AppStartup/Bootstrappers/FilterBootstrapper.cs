/*
 * Initializes the file-system column view state manager and then the column filter tab item
 * factory at startup, in that order.
 */
using Zaldaro.Contracts;
using Zaldaro.Data;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.ViewState;
using Zaldaro.ViewModels.ViewState.FileSystem;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class FilterBootstrapper : IBootstrapper
    {
        private readonly FileSystemColumnViewStateManager _fileSystemColumnViewStateManager;
        private readonly IColumnFilterTabItemFactory _columnFilterTabItemFactory;

        public FilterBootstrapper(IColumnViewStateManager<ISourceDataContext> fileSystemColumnViewStateManager, IColumnFilterTabItemFactory columnFilterTabItemFactory)
        {
            Contract.RequireNotNull(fileSystemColumnViewStateManager, "fileSystemColumnViewStateManager");
            // The injected interface is cast to the concrete FileSystemColumnViewStateManager; any
            // other implementation makes the constructor fail with InvalidCastException.
            _fileSystemColumnViewStateManager = (FileSystemColumnViewStateManager) fileSystemColumnViewStateManager;
            _columnFilterTabItemFactory = columnFilterTabItemFactory;
        }

        public void Bootstrap()
        {
            _fileSystemColumnViewStateManager.Initialize();
            _columnFilterTabItemFactory.Initialize();
        }
    }
}
