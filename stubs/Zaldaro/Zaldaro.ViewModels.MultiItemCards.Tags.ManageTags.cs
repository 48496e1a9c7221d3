// Stand-in for the manage tags view models: only the members the program uses.
namespace Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags
{
    public interface ITagViewModelFactory { }
    public class TagViewModelFactory : ITagViewModelFactory { }
    public interface IImportTagsCommand { }
    public class ImportTagsCommand : IImportTagsCommand { }
    public interface IExportTagsCommand { }
    public class ExportTagsCommand : IExportTagsCommand { }
    public interface IManageTagsCommand : System.Windows.Input.ICommand { }
    public class ManageTagsCommand : IManageTagsCommand {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
    public interface IManageTagsViewModelFactory { }
    public class ManageTagsViewModelFactory : IManageTagsViewModelFactory { }
}
