// Stand-in for Zaldaro.Utilities.Timing: the idle tracker and the time tracker's writers, kept in a list.
using System.Collections.Generic;

namespace Zaldaro.Utilities.Timing
{
    public interface IIdleTracker
    {
        void Start();
    }

    public interface ISnapshot
    {
    }

    public interface ITimerWriter<T>
    {
    }

    public class TimeTracker : global::Zaldaro.ViewModels.Service.ITimeTracker
    {
        public static readonly List<ITimerWriter<ISnapshot>> Writers = new List<ITimerWriter<ISnapshot>>();

        public static void RegisterWriter(ITimerWriter<ISnapshot> writer) => Writers.Add(writer);
    }

    public interface IGarbageCollectionOptimization
    {
        System.Guid Initialize();
    }

    /// <summary>Sets the collector's latency mode; it has no token to give, so it returns System.Guid.Empty.</summary>
    public class GarbageCollectionOptimization : IGarbageCollectionOptimization
    {
        public System.Guid Initialize()
        {
            System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.SustainedLowLatency;
            return System.Guid.Empty;
        }
    }
}
