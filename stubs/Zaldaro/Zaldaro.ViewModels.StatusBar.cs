// Stand-in for Zaldaro.ViewModels.StatusBar (the status bar view model): only the members src/ uses.
namespace Zaldaro.ViewModels.StatusBar
{
    public interface IStatusBarViewModel
    {
    }

    public class StatusBarViewModel : IStatusBarViewModel, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
