// Stand-in for the Copilot chat view models: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.ChatInterface
{
    public interface ICopilotContextController { }
    public class CopilotContextController : ICopilotContextController { }
}
