// Stand-in for Zaldaro.ViewModels.ViewState.SuperTimeline (the super timeline view state manager): only the members src/ uses.
namespace Zaldaro.ViewModels.ViewState.SuperTimeline
{
    public class SuperTimelineColumnViewStateManager : IColumnViewStateManager<Data.Timeline.ITimelineDataContext>, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
