// Stand-in for Zaldaro.Media.Builder.Actions: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Media.Builder.Actions
{
    public interface IMediaHitBuilderActionFactory
    {
    }

    public class MediaHitBuilderActionFactory : Zaldaro.Media.Builder.Actions.IMediaHitBuilderActionFactory
    {
    }
}
