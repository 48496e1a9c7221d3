// Stand-in for Zaldaro.Utilities.Helpers: a batch of actions run together.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Zaldaro.Utilities.Helpers
{
    public static class EnvironmentHelper
    {
        public static int NumberOfLogicalProcessors => Environment.ProcessorCount;
    }

    public static class PathHelper
    {
        public static string GetExtension(string path) => System.IO.Path.GetExtension(path);
        public static string CombinePaths(params string[] paths) => System.IO.Path.Combine(paths);
    }

    /// <summary>Runs its actions in order; a second Invoke runs nothing.</summary>
    public class ActionBatch
    {
        private List<Action> _actions;

        public ActionBatch(params Action[] actions) => _actions = new List<Action>(actions);

        public void Invoke()
        {
            var actions = Interlocked.Exchange(ref _actions, new List<Action>());
            foreach (var action in actions)
                action();
        }
    }

    public interface IRegistryHelper
    {
    }

    public class RegistryHelper : IRegistryHelper
    {
    }

    public interface INetworkHelper
    {
    }

    public class NetworkHelper : Zaldaro.Utilities.Helpers.INetworkHelper
    {
        public NetworkHelper(int timeout) { }
    }
}
