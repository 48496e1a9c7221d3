// Stand-in for the Zaldaro.Controls dialog service.
using Zaldaro.Controls.ViewModels.MessageBox;

namespace Zaldaro.Controls.ViewModels.Dialogs
{
    public interface IDialogService
    {
        void ShowMessageBox(MessageBoxViewModel messageBox);
    }
}
