// Stand-in for the job controllers: only the members the program uses.
namespace Zaldaro.ViewModels.JobControllers
{
    public class HitGeoCoordinatesJobController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class TimelineJobController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }

    public class OfficerWellnessReminderController : Zaldaro.ViewModels.IOfficerWellnessReminderController
    {
    }
}
