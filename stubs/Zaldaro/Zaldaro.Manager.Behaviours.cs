// Stand-in for Zaldaro.Manager.Behaviours: the behaviours the program adds to case changes.

namespace Zaldaro.Manager.Behaviours
{
    public interface IApplicationBehaviour
    {
    }

    public interface ICaseOpenBehaviour : IApplicationBehaviour
    {
    }

    public interface IApplicationBehaviourProvider
    {
        void AddBehaviour(IApplicationBehaviour behaviour);
    }

    public class ApplicationBehaviourProvider : IApplicationBehaviourProvider
    {
        public void AddBehaviour(global::Zaldaro.Manager.Behaviours.IApplicationBehaviour behaviour) { }
    }

    public class InvalidateCountCacheBehaviour : ICaseOpenBehaviour
    {
    }
}
