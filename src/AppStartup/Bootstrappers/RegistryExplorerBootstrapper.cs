/*
 * Runs Setup on the registry search and highlighter handler when Bootstrap is called; the handler
 * goes through Contract.RequireNotNull when constructed.
 */
using Zaldaro.Contracts;
using Zaldaro.Jobs.SourceData;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class RegistryExplorerBootstrapper : IBootstrapper
    {
        private readonly RegistrySearchAndHighlighterHandler _handler;

        public RegistryExplorerBootstrapper(RegistrySearchAndHighlighterHandler handler)
        {
            Contract.RequireNotNull(handler, nameof(handler));
            _handler = handler;
        }

        public void Bootstrap()
        {
            _handler.Setup();
        }
    }
}
