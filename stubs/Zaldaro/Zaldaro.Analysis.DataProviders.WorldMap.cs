// Stand-in for Zaldaro.Analysis.DataProviders.WorldMap: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.WorldMap
{
    public interface IWorldMapBuildStateProvider
    {
    }

    public class WorldMapBuildStateProvider : Zaldaro.Analysis.DataProviders.WorldMap.IWorldMapBuildStateProvider
    {
    }
}
