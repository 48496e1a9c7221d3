// Stand-in for the Copilot synthetic media tab: only the members the program uses.
namespace Zaldaro.ViewModels.Copilot.SyntheticMedia
{
    public class SyntheticMediaCopilotTabViewModel : Zaldaro.Copilot.ViewModels.Common.ICopilotTab, Zaldaro.Messaging.IMessageBusClient
    {
        public SyntheticMediaCopilotTabViewModel(System.Func<System.Guid, Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> artifactGroupLookup, Zaldaro.Analytics.IProductAwareAnalyticsManager analyticsManager)
        {
            ArtifactGroupLookup = artifactGroupLookup;
            AnalyticsManager = analyticsManager;
        }

        public System.Func<System.Guid, Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> ArtifactGroupLookup { get; }
        public Zaldaro.Analytics.IProductAwareAnalyticsManager AnalyticsManager { get; }
        public int OrderTab => 0;
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
