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

    /// <summary>There is no update server here: the check always finds the product up to date.</summary>
    public class CheckForAxiomUpdatesViewModel : ICheckForAxiomUpdatesViewModel
    {
        private readonly System.Action<string> _upToDate;
        private readonly string _productName;

        public CheckForAxiomUpdatesViewModel(System.Action<string> upToDate, string productName)
        {
            _upToDate = upToDate;
            _productName = productName;
        }

        public void ShowDialog(System.Action onClosed)
        {
            _upToDate(_productName);
            onClosed();
        }
    }
}
