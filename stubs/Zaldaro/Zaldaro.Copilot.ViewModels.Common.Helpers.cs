// Stand-in for the Copilot helpers: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.Common.Helpers
{
    public interface ICopilotChatThreadHelper { }
    public class CopilotChatThreadHelper : ICopilotChatThreadHelper { }
    public interface ICopilotSaveConversationHelper { }
    public class CopilotSaveConversationHelper : ICopilotSaveConversationHelper { }
}
