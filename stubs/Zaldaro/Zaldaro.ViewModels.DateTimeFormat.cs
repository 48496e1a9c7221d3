// Stand-in for Zaldaro.ViewModels.DateTimeFormat (the date and time format dialog and its command): only the members src/ uses.
namespace Zaldaro.ViewModels.DateTimeFormat
{
    public interface IManageDateTimeFormatViewModelFactory
    {
    }

    public class ManageDateTimeFormatViewModelFactory : IManageDateTimeFormatViewModelFactory, Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IManageDateTimeFormatCommand : global::System.Windows.Input.ICommand
    {
    }
}
