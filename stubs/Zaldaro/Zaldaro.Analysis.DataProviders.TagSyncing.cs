// Stand-in for the tag syncing data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.TagSyncing
{
    public interface ITagSyncingReloadService { }
    public class TagSyncingReloadService : ITagSyncingReloadService { }
}
