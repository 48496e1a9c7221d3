// Stand-in for Zaldaro.ViewModels.Factories: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Factories
{
    public class LogExplorerFactory
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView { get; set; }
        public LogExplorerFactory(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper explorerKeyBindingHelper, Zaldaro.ViewModels.InteractionEventArgs.ILogInteractionEventBroker logInteractionEventBroker) { MessageBus = messageBus; EventHandlerRunner = eventHandlerRunner; ExplorerKeyBindingHelper = explorerKeyBindingHelper; LogInteractionEventBroker = logInteractionEventBroker; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper ExplorerKeyBindingHelper { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.ILogInteractionEventBroker LogInteractionEventBroker { get; }
        public Zaldaro.ViewModels.Explorers.IExplorerViewModel Create() => new Zaldaro.ViewModels.Explorers.LogExplorerViewModel(this);
    }
}
