// Stand-in for the Copilot group factory: only the members the program uses.
namespace Zaldaro.ViewModels.Copilot.Common.CopilotGroup
{
    public interface ICopilotGroupFactory { }
    public class CopilotGroupFactory : ICopilotGroupFactory { }
}
