/*
 * Gives the find-similar change-view dialog factory the command that builds the media explorer
 * menu when Bootstrap runs; both dependencies go through Contract.RequireNotNull in the
 * constructor.
 */
using System.Windows.Input;
using Zaldaro.Contracts;
using Zaldaro.ViewModels.Dialogs;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class FindSimilarBootstrapper : IBootstrapper
    {
        private readonly ICommand _buildMediaExplorerMenuCommand;
        private readonly IFindSimilarChangeViewDialogFactory _findSimilarChangeViewDialogFactory;

        public FindSimilarBootstrapper(ICommand buildMediaExplorerMenuCommand, IFindSimilarChangeViewDialogFactory findSimilarChangeViewDialogFactory)
        {
            Contract.RequireNotNull(buildMediaExplorerMenuCommand, "buildMediaExplorerMenuCommand");
            Contract.RequireNotNull(findSimilarChangeViewDialogFactory, "findSimilarChangeViewDialogFactory");

            _buildMediaExplorerMenuCommand = buildMediaExplorerMenuCommand;
            _findSimilarChangeViewDialogFactory = findSimilarChangeViewDialogFactory;
        }

        public void Bootstrap()
        {
            _findSimilarChangeViewDialogFactory.SetMediaCommand(_buildMediaExplorerMenuCommand);
        }
    }

}
