/*
 * Startup step that asks the injected conversation view model to refresh its artifacts, passing
 * null, when Bootstrap runs.
 */
using Zaldaro.ViewModels.HitViews;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class ConversationBootstrapper : IBootstrapper
    {
        private readonly IConversationViewModel _conversationVM;

        public ConversationBootstrapper(IConversationViewModel conversationVM)
        {
            _conversationVM = conversationVM;
        }
        
        public void Bootstrap()
        {
            _conversationVM.RefreshArtifacts(null);
        }
    }
}
