// Stand-in for Zaldaro.ViewModels.HitItems.WorldMap: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitItems.WorldMap
{
    public class HitCoordinateCache : Zaldaro.ViewModels.HitItems.WorldMap.IHitCoordinateCache
    {
    }

    public class HitCoordinatesLoader : Zaldaro.ViewModels.HitItems.WorldMap.IHitCoordinatesLoader
    {
    }

    public interface IHitCoordinateCache
    {
    }

    public interface IHitCoordinatesLoader
    {
    }
}
