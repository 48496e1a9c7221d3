/*
 * Chooses which explorer starts as the default view, after handing the explorer-to-broker map to
 * the explorer controller. The saved explorer option from settings is matched by view name against
 * each explorer's left navigation view, and a match that is enabled becomes the default. Otherwise
 * the artifact explorer is made the default.
 */
using System.Collections.Generic;
using System.Linq;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Settings;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class ExplorerBootstrapper : IBootstrapper
    {
        private readonly IDictionary<IExplorerViewModel, IInteractionEventBroker> _explorerToBroker;
        private readonly ISettingsHelper _settingsHelper;
        private readonly IExplorerController _explorerController;

        public ExplorerBootstrapper(IDictionary<IExplorerViewModel, IInteractionEventBroker> explorerToBroker, IExplorerController explorerController, ISettingsHelper settingHelper)
        {
            _explorerToBroker = explorerToBroker;
            _explorerController = explorerController;
            _settingsHelper = settingHelper;
        }

        public void Bootstrap()
        {
            _explorerController.Initialize(_explorerToBroker);

            // A null saved option yields a null name, which matches no explorer, so the fallback
            // branch runs.
            var defaultExplorer = _explorerToBroker.Keys.FirstOrDefault(x => x.LeftNavView.ViewName.Equals(_settingsHelper.GetSelectedExplorerOption()?.ViewName));
            if (defaultExplorer != null && defaultExplorer.LeftNavView.ViewIsEnabled)
            {
                defaultExplorer.LeftNavView.IsDefaultView = true;
            }
            else
            {
                // First throws InvalidOperationException if the map holds no
                // ArtifactExplorerViewModel key, so one must be registered.
                var artifactExplorerViewModel = _explorerToBroker.Keys.First(x => x is ArtifactExplorerViewModel);
                artifactExplorerViewModel.LeftNavView.IsDefaultView = true;
            }
        }
    }
}
