// Stand-in for the Copilot filter builder tab: only the members the program uses.
namespace Zaldaro.ViewModels.Copilot.FilterBuilder
{
    public class FilterBuilderCopilotTabViewModel : Zaldaro.Copilot.ViewModels.Common.ICopilotTab, Zaldaro.Messaging.IMessageBusClient
    {
        public FilterBuilderCopilotTabViewModel(System.Func<System.Guid, Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> artifactGroupLookup, Zaldaro.Analytics.IProductAwareAnalyticsManager analyticsManager)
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
