// Stand-in for the mutable tags and comments index: only the members the program uses.
namespace Zaldaro.Manager.MutableTagsComments
{
    public interface IMutableTagsCommentsSyncController { }

    public class HitChangedTransactionBehaviours : global::Zaldaro.Manager.Behaviours.Tags.IHitTagAddedTransactionBehaviour, global::Zaldaro.Manager.Behaviours.Tags.IHitTagRemovedTransactionBehaviour, global::Zaldaro.Manager.Behaviours.Comments.IHitCommentAddedTransactionBehaviour, global::Zaldaro.Manager.Behaviours.Comments.IHitCommentRemovedTransactionBehaviour, global::Zaldaro.Manager.Behaviours.Comments.IHitCommentUpdatedTransactionBehaviour
    {
    }

    public interface ITagSyncingScanHelper
    {
    }

    public class TagSyncingScanHelper : ITagSyncingScanHelper
    {
    }
}
