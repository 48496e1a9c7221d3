// Stand-in for the CPS analysis job controller: only the members the program uses.
namespace Zaldaro.ViewModels.Classifiers.Cps
{
    public class CpsAnalysisJobController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
}
