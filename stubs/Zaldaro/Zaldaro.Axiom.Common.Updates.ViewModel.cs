// Stand-in for Zaldaro.Axiom.Common.Updates.ViewModel: the update check's view models.
namespace Zaldaro.Axiom.Common.Updates.ViewModel
{
    public interface ICheckForAxiomUpdatesViewModel
    {
        void ShowDialog(System.Action onClosed);
    }

    public class DownloadUpdatesOfflineViewModel : IDownloadUpdatesOfflineViewModel
    {
    }

    public interface IDownloadUpdatesOfflineViewModel
    {
    }

    public interface IOfflineTimedUpdatePromptViewModel
    {
    }

    public interface IUpdateAvailableViewModelFactory
    {
    }

    public class OfflineTimedUpdatePromptViewModel : IOfflineTimedUpdatePromptViewModel
    {
    }

    public class UpdateAvailableViewModelFactory : IUpdateAvailableViewModelFactory
    {
    }

    public class CheckForAxiomUpdatesViewModel : ICheckForAxiomUpdatesViewModel
    {
        public void ShowDialog(System.Action onClosed) { }
    }
}
