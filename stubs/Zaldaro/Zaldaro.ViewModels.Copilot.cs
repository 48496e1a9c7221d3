// Stand-in for the Copilot commands of the view models: only the members the program uses.
using Zaldaro.Copilot.ViewModels;
namespace Zaldaro.ViewModels.Copilot
{
    public interface ICopilotFilterSetFactory { }
    public class CopilotFilterSetFactory : ICopilotFilterSetFactory { }
    public class CopilotOptionsCommand : ICopilotOptionsCommand { }
}
