// Stand-in for Zaldaro.Controls.Wpf.AboutAxiom: the About window's view model.
namespace Zaldaro.Controls.Wpf.AboutAxiom
{
    public class AboutViewModel
    {
        public AboutViewModel(global::Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, string exeDirectory, string version) { }
        public System.Windows.Input.ICommand ShowAboutWindowCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
    }
}
