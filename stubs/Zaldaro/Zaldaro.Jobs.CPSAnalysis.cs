// Stand-in for Zaldaro.Jobs.CPSAnalysis (the CPS analysis file and entry factories and parser): only the members src/ uses.
namespace Zaldaro.Jobs.CPSAnalysis
{
    public class CPSEntryFactory : ICPSEntryFactory
    {
    }

    public class CPSFileFactory : ICPSFileFactory
    {
    }

    public interface ICPSEntryFactory
    {
    }

    public interface ICPSFileFactory
    {
    }

    public class RunCpsAnalysisCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
}
