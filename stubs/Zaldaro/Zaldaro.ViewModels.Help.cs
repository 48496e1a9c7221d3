// Stand-in for Zaldaro.ViewModels.Help: the help browser's view model.
namespace Zaldaro.ViewModels.Help
{
    public interface IHelpBrowserViewModel
    {
        System.Windows.Input.ICommand ShowHelpCommand { get; }
        System.Windows.Input.ICommand ShowArtifactsReferenceGuideCommand { get; }
    }

    public class HelpBrowserViewModel : IHelpBrowserViewModel
    {
        public System.Windows.Input.ICommand ShowHelpCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Windows.Input.ICommand ShowArtifactsReferenceGuideCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
    }
}
