// Stand-in for the Copilot groups: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.Common.CopilotGroup
{
    public interface ICopilotGroupManager { }
    public class CopilotGroupManager : ICopilotGroupManager { }
}
