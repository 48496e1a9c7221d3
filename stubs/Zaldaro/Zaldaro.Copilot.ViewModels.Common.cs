// Stand-in for the Copilot (Goose) common view models: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.Common
{
    public interface ICopilotTab
    {
        int OrderTab { get; }
    }
    public interface ICopilotHitHelper { }
    public class CopilotHitHelper : ICopilotHitHelper { }
}
