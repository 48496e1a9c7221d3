// Stand-in for Zaldaro.Manager.Media: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Manager.Media
{
    public interface IMediaContextManager
    {
    }

    public class MediaContextManager : Zaldaro.Manager.Media.IMediaContextManager
    {
    }

    public interface IMediaIndexSyncController
    {
    }
}
