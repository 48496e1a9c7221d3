// Stand-in for Zaldaro.Application.RegistryViewer.ViewModel: the types the explorer, card, filter and hit view modules register and resolve.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.Application.RegistryViewer.ViewModel
{
    public class RegistryExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationView;
        public RegistryExplorerViewModel(Zaldaro.ViewModels.HitItems.IRegistryHitItemsProvider registryHitItemsProvider, Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationView, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> views, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBar, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.IHitItem> cardsProvider, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker switchToRegistryBroker, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.IHitItem>[] multiItemCardFactories) { RegistryHitItemsProvider = registryHitItemsProvider; NavigationView = navigationView; Views = views; FilterBar = filterBar; CardsProvider = cardsProvider; SwitchToRegistryBroker = switchToRegistryBroker; MultiItemCardFactories = multiItemCardFactories; }
        public Zaldaro.ViewModels.HitItems.IRegistryHitItemsProvider RegistryHitItemsProvider { get; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationView { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> Views { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBar { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.IHitItem> CardsProvider { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker SwitchToRegistryBroker { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.IHitItem>[] MultiItemCardFactories { get; }
    }

    public class RegistryHiveColumnViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.ViewModels.HitItems.IRegistryHitItemsProvider
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public bool IsDefaultView { get; set; }
    }

    public class RegistryHivesViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Registry";
        public bool IsDefaultView { get; set; }
    }

    public class RegistryKeyValuesViewModel : Zaldaro.ViewModels.HitViews.IRegValuesViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
