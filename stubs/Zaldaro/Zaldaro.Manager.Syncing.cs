// Stand-in for the tag syncing manager: only the members the program uses.
namespace Zaldaro.Manager.Syncing
{
    public interface ITagSyncingHelper { }
    public class TagSyncingHelper : ITagSyncingHelper { }
}
