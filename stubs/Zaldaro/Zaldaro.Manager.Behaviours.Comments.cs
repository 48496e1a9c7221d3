// Stand-in for Zaldaro.Manager.Behaviours.Comments: the behaviours run when comments change.
namespace Zaldaro.Manager.Behaviours.Comments
{
    public interface IHitCommentAddedTransactionBehaviour : IApplicationBehaviour
    {
    }

    public interface IHitCommentRemovedTransactionBehaviour : IApplicationBehaviour
    {
    }

    public interface IHitCommentUpdatedTransactionBehaviour : IApplicationBehaviour
    {
    }
}
