// Stand-in for Zaldaro.ViewModels.Filters.WorldMap: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Filters.WorldMap
{
    public class WorldMapCommandFactory : Zaldaro.ViewModels.Commands.IWorldMapCommandFactory
    {
        public Zaldaro.ViewModels.HitViews.IWorldMapViewModel WorldMapViewOption { get; set; }
    }
}
