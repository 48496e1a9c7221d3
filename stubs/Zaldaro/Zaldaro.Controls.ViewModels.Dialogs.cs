// Stand-in for the Zaldaro.Controls dialog service.
using Zaldaro.Controls.ViewModels.MessageBox;

namespace Zaldaro.Controls.ViewModels.Dialogs
{
    public interface IDialogService
    {
        void ShowMessageBox(MessageBoxViewModel messageBox);
        void ShowDialog(object viewModel, bool isModal = false);
        void ShowFolderSelectDialog(global::Zaldaro.Controls.Wpf.Dialogs.PathBrowserViewModel pathBrowserViewModel);
    }

    public class DoNotShowAgainDialogFactory : IDoNotShowAgainDialogFactory
    {
    }

    public class FindSimilarPhotosDialogViewModel : IFindSimilarPhotosDialog
    {
    }

    public interface IDoNotShowAgainDialogFactory
    {
    }

    public interface IFindSimilarPhotosDialog
    {
    }

    public interface IMergeMetadataDialogViewModelFactory
    {
    }

    public class MergeMetadataDialogViewModelFactory : IMergeMetadataDialogViewModelFactory
    {
    }
}
namespace Zaldaro.Controls.ViewModels.Dialogs
{
    public interface IDialogViewModel { }

    public interface ISelectDateTimeRangeDialog
    {
    }

    public class SelectDateTimeRangeDialog : Zaldaro.Controls.ViewModels.Dialogs.ISelectDateTimeRangeDialog
    {
    }
}
