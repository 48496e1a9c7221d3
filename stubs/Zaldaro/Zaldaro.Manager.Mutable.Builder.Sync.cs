// Stand-in for the mutable tags and comments index syncing: only the members the program uses.
namespace Zaldaro.Manager.Mutable.Builder.Sync
{
    public class MutableTagsCommentsSyncController : Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController { }
}
