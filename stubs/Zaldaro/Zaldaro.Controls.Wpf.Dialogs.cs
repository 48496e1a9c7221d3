// Stand-in for the WPF dialog service of Zaldaro.Controls: it shows nothing (WPF only).
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;

namespace Zaldaro.Controls.Wpf.Dialogs
{
    public class DialogService : IDialogService
    {
        public DialogService(System.Windows.Application application, string title)
        {
        }

        public void ShowMessageBox(MessageBoxViewModel messageBox) { }
        public void ShowDialog(object viewModel, bool isModal = false) { }
        public void ShowFolderSelectDialog(PathBrowserViewModel pathBrowserViewModel) { }
    }

    public class PathBrowserViewModel : IPathBrowserViewModel
    {
        public bool Multiselect { get; set; }
        public string Path { get; set; }
        public System.Windows.Forms.DialogResult DialogResult { get; set; }
    }

    public interface IPathBrowserViewModel
    {
    }
}
