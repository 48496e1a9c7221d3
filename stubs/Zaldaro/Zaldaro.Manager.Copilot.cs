// Stand-in for the Copilot manager: only the members the program uses.
namespace Zaldaro.Manager.Copilot
{
    public interface ICopilotRepository { }
    public class CopilotRepository : ICopilotRepository { }
    public interface ICopilotManager { }
    public class CopilotManager : ICopilotManager { }
}
