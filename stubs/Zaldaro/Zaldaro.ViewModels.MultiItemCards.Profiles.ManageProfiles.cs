// Stand-in for the manage profiles view models: only the members the program uses.
namespace Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles
{
    public interface IProfileViewModelFactory { }
    public class ProfileViewModelFactory : IProfileViewModelFactory { }
    public interface IManageProfilesViewModelFactory { }
    public class ManageProfilesViewModelFactory : IManageProfilesViewModelFactory { }
    public interface IManageProfilesCommand : System.Windows.Input.ICommand { }
    public class ManageProfilesCommand : IManageProfilesCommand {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
    public interface IImportProfilesCommand { }
    public class ImportProfilesCommand : IImportProfilesCommand { }
    public interface IExportProfilesCommand { }
    public class ExportProfilesCommand : IExportProfilesCommand { }
}
