// Stand-in for the find similar commands: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.FindSimilarImages.Commands
{
    public class BuildFindSimilarCommand : System.Windows.Input.ICommand
    {
        public BuildFindSimilarCommand(Zaldaro.Model.JobKeys.IJobTypeKey jobTypeKey, bool useCbirState)
        {
            JobTypeKey = jobTypeKey;
            UseCbirState = useCbirState;
        }

        public Zaldaro.Model.JobKeys.IJobTypeKey JobTypeKey { get; }
        public bool UseCbirState { get; }
        public event System.EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
    public class FindSimilarCaseImageCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
    public class FindSimilarExternalImageCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
}
