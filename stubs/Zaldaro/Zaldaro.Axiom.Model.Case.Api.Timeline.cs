// Stand-in for Zaldaro.Axiom.Model.Case.Api.Timeline: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Axiom.Model.Case.Api.Timeline
{
    public interface ITimelineBuilder
    {
    }

    public interface ITimelineDisplayOrderService
    {
    }

    public interface ITimelineFieldMappings
    {
    }

    public class TimelineBuilder : Zaldaro.Axiom.Model.Case.Api.Timeline.ITimelineBuilder
    {
    }

    public class TimelineContextUpdater : Zaldaro.Analysis.Data.Timeline.ITimelineContextUpdater, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class TimelineDisplayOrderService : Zaldaro.Axiom.Model.Case.Api.Timeline.ITimelineDisplayOrderService
    {
    }

    public class TimelineFieldMappings : Zaldaro.Axiom.Model.Case.Api.Timeline.ITimelineFieldMappings
    {
    }

    public class TimelineMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
