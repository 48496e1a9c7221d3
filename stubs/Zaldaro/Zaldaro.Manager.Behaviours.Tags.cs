// Stand-in for Zaldaro.Manager.Behaviours.Tags: the behaviours run when tags change.
namespace Zaldaro.Manager.Behaviours.Tags
{
    public interface IHitTagAddedTransactionBehaviour : IApplicationBehaviour
    {
    }

    public interface IHitTagRemovedTransactionBehaviour : IApplicationBehaviour
    {
    }
}
