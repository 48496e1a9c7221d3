// Stand-in for Zaldaro.ViewModels.HitViews.WorldMap: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.WorldMap
{
    public interface IMapSearchViewModel
    {
    }

    public interface IWorldMapBuilder
    {
    }

    public class MapSearchViewModel : Zaldaro.ViewModels.HitViews.WorldMap.IMapSearchViewModel
    {
    }

    public class WorldMapBuilder : Zaldaro.ViewModels.HitViews.WorldMap.IWorldMapBuilder
    {
    }

    public class WorldMapViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.HitViews.IWorldMapViewModel, Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
        public WorldMapViewModel(Zaldaro.Analysis.Data.DataSets.IContextUpdater contextUpdater, System.Collections.Generic.IReadOnlyCollection<Zaldaro.ViewModels.ViewOptions.IViewOption> views) { ContextUpdater = contextUpdater; Views = views; }
        public Zaldaro.Analysis.Data.DataSets.IContextUpdater ContextUpdater { get; }
        public System.Collections.Generic.IReadOnlyCollection<Zaldaro.ViewModels.ViewOptions.IViewOption> Views { get; }
    }
}
