// Stand-in for the manage keywords view models: only the members the program uses.
namespace Zaldaro.ViewModels.Keywords.ManageKeywords
{
    public interface IKeywordViewModelFactory { }
    public class KeywordViewModelFactory : IKeywordViewModelFactory { }
    public interface IManageKeywordsViewModelFactory { }
    public class ManageKeywordsViewModelFactory : IManageKeywordsViewModelFactory { }
    public interface IManageKeywordsCommand : System.Windows.Input.ICommand { }
    public class ManageKeywordsCommand : IManageKeywordsCommand {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public interface IKeywordContextBuilder
    {
    }

    public class ImportKeywordsCommand : global::Zaldaro.ViewModels.Keywords.ManageKeywords.IImportKeywordsCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class KeywordContextBuilder : IKeywordContextBuilder
    {
    }

    public class ShowAddKeywordsDialogCommand : IImportKeywordsCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public interface IImportKeywordsCommand : System.Windows.Input.ICommand
    {
    }
}
