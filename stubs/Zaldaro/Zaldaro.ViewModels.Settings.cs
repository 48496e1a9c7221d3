// Stand-in for the settings view models: only the members the program uses.
namespace Zaldaro.ViewModels.Settings
{
    public interface ISettingsHelper
    {
        Zaldaro.ViewModels.ViewOptions.IViewOption GetSelectedExplorerOption();
    }

    public interface ISettingsCommand : System.Windows.Input.ICommand { }

    /// <summary>The restart prompt; it keeps its message.</summary>
    public class RestartRequiredViewModel
    {
        public RestartRequiredViewModel(IApplicationStateManager applicationStateManager, string message,
            Zaldaro.Licensing.Interfaces.IZaldaroLicenseManager licenseManager)
        {
            Message = message;
        }

        public string Message { get; }
    }
    public class ProductIntegrationSettingsViewModel { }

    public interface ISettingsDialogFactory
    {
    }

    public interface ISettingsTabFactory
    {
    }

    public class SettingsCommand : ISettingsCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }

    }

    public class SettingsDialogFactory : ISettingsDialogFactory
    {
    }

    public class SettingsHelper : ISettingsHelper
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption GetSelectedExplorerOption() => default(Zaldaro.ViewModels.ViewOptions.IViewOption);
    }

    public class SettingsTabFactory : ISettingsTabFactory
    {
    }
}
