// Stand-in for Zaldaro.ViewModels.Cards.LocateSourceControls (the locate-source control view models): only the members src/ uses.
namespace Zaldaro.ViewModels.Cards.LocateSourceControls
{
    public interface ILocateMissingSourcesDialogFactory
    {
    }

    public interface ILocateSourceControlViewModelFactory
    {
    }

    public class LocateMissingSourcesDialogFactory : ILocateMissingSourcesDialogFactory
    {
    }

    public class LocateMissingSourcesService : Zaldaro.Analysis.DataProviders.Source.ILocateMissingSourcesService, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class LocateSourceCommand : Zaldaro.ViewModels.Commands.ILocateSourceCommand
    {
    }

    public class LocateSourceControlViewModelFactory : ILocateSourceControlViewModelFactory
    {
    }
}
