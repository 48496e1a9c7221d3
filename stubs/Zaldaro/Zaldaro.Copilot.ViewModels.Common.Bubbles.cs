// Stand-in for the Copilot chat bubbles: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.Common.Bubbles
{
    public interface ICopilotBubbleFactory { }
    public class CopilotBubbleFactory : ICopilotBubbleFactory { }
}
