// Stand-in for Zaldaro.ViewModels.HitItems.Timeline: the types the explorer, card, filter and hit view modules register and resolve.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.HitItems.Timeline
{
    public class BuildTimelineProgressDetailsViewModel : Zaldaro.ViewModels.HitItems.Timeline.IBuildTimelineProgressDetailsViewModel
    {
    }

    public interface IBuildTimelineProgressDetailsViewModel
    {
    }

    public interface ITimelineItemCardsProvider
    {
    }

    public interface ITimelineItemFactory
    {
    }

    public interface ITimelineItemHelper
    {
    }

    public interface ITimelineItemType
    {
    }

    public interface ITimelineItemsLoader
    {
    }

    public interface ITimelineItemsProvider
    {
    }

    public interface IVirtualTimelineItem
    {
    }

    public class SuperTimelineExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationViewOption;
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public SuperTimelineExplorerViewModel(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Manager.ICaseQuerier caseQuerier, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemsProvider timelineItemsProvider, Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationViewOption, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> viewOptions, Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory viewDropDownFactory, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemCardsProvider timelineItemCardsProvider, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.Axiom.Model.Case.Api.Timeline.ITimelineBuilder timelineBuilder, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker3, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker4, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.Controls.ViewModels.Dialogs.ISelectDateTimeRangeDialog selectDateTimeRangeDialog, Zaldaro.ApplicationSettings.IApplicationSettings applicationSettings, Zaldaro.ViewModels.Cards.Factories.ICardStateFactory cardStateFactory, Zaldaro.ViewModels.IDispatchHelper dispatchHelper) { MessageBus = messageBus; CaseQuerier = caseQuerier; EventHandlerRunner = eventHandlerRunner; TimelineItemsProvider = timelineItemsProvider; NavigationViewOption = navigationViewOption; ViewOptions = viewOptions; ViewDropDownFactory = viewDropDownFactory; FilterBarViewModel = filterBarViewModel; InteractionEventBroker = interactionEventBroker; CancellationTokenSourceFactory = cancellationTokenSourceFactory; TimelineItemCardsProvider = timelineItemCardsProvider; InteractionEventBroker2 = interactionEventBroker2; TimelineBuilder = timelineBuilder; InteractionEventBroker3 = interactionEventBroker3; InteractionEventBroker4 = interactionEventBroker4; DialogService = dialogService; SelectDateTimeRangeDialog = selectDateTimeRangeDialog; ApplicationSettings = applicationSettings; CardStateFactory = cardStateFactory; DispatchHelper = dispatchHelper; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
        public Zaldaro.Manager.ICaseQuerier CaseQuerier { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemsProvider TimelineItemsProvider { get; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationViewOption { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> ViewOptions { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory ViewDropDownFactory { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemCardsProvider TimelineItemCardsProvider { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.Axiom.Model.Case.Api.Timeline.ITimelineBuilder TimelineBuilder { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker3 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker4 { get; }
        public Zaldaro.Controls.ViewModels.Dialogs.IDialogService DialogService { get; }
        public Zaldaro.Controls.ViewModels.Dialogs.ISelectDateTimeRangeDialog SelectDateTimeRangeDialog { get; }
        public Zaldaro.ApplicationSettings.IApplicationSettings ApplicationSettings { get; }
        public Zaldaro.ViewModels.Cards.Factories.ICardStateFactory CardStateFactory { get; }
        public Zaldaro.ViewModels.IDispatchHelper DispatchHelper { get; }
    }

    public class SuperTimelineItemContextMenuFactory : Zaldaro.ViewModels.ViewOptions.IViewOptionMenuItemFactory<Zaldaro.ViewModels.ViewOptions.ISuperTimelineViewOption>
    {
    }

    public class SuperTimelineNavigationViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption
    {
        public SuperTimelineNavigationViewModel(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Analysis.Data.Timeline.ITimelineContextUpdater timelineContextUpdater) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Timeline";
        public bool IsDefaultView { get; set; }
    }

    public class SuperTimelineViewModel : Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class TimelineItemCardsProvider : Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemCardsProvider
    {
    }

    public class TimelineItemFactory : Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemFactory
    {
    }

    public class TimelineItemHelper : Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemHelper
    {
    }

    public class TimelineItemsLoader : Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemsLoader, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class TimelineItemsProvider : Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemsProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class VirtualTimelineItemFactory : Zaldaro.ViewModels.HitItems.IVirtualItemFactory<Zaldaro.ViewModels.HitItems.Timeline.IVirtualTimelineItem>
    {
    }

    public static class TimelineItemType
    {
        public static readonly ITimelineItemType Artifact = new Item();
        public static readonly ITimelineItemType FileSystem = new Item();

        private sealed class Item : ITimelineItemType
        {
        }
    }
}
