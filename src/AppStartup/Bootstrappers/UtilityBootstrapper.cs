/*
 * Starts shared utilities at startup: idle tracking, a garbage-collection optimization check and,
 * when enabled, timing logs. Bootstrap starts the idle tracker first. It then compares the Guid
 * returned by the garbage-collection optimization's Initialize with a fixed token and ends the
 * process if they differ. The timing writer is registered only after that check passes, and only
 * when the timing log feature flag is on.
 */
using System;
using Zaldaro.Contracts.Features;
using Zaldaro.Features;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Utilities.Timing;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class UtilityBootstrapper : IBootstrapper
    {
        private readonly IGarbageCollectionOptimization _garbageCollectionOptimization;
        private readonly IIdleTracker _idleTracker;
        private readonly ITimerWriter<ISnapshot> _timeWriter;
        private readonly IFeatureManager _featureManager;

        /// <summary>
        /// Fixed value that Initialize must return for startup to continue.
        /// </summary>
        private readonly Guid _GC_TOKEN = new Guid("80b5baad-7d08-4ada-9e11-e7c76837fb17");

        public UtilityBootstrapper(IIdleTracker idleTracker, IGarbageCollectionOptimization garbageCollectionOptimization, ITimerWriter<ISnapshot> timeWriter, IFeatureManager featureManager)
        {
            _idleTracker = idleTracker;
            _garbageCollectionOptimization = garbageCollectionOptimization;
            _timeWriter = timeWriter;
            _featureManager = featureManager;
        }

        public void Bootstrap()
        {
            _idleTracker.Start();

            // On a mismatch the process exits with code 0, so nothing after this point runs and
            // timing is never registered.
            if (!_garbageCollectionOptimization.Initialize().Equals(_GC_TOKEN))
            {
#pragma warning disable RCS1044 // Use async/await when necessary.
                Environment.Exit(0);
#pragma warning restore RCS1044 // Use async/await when necessary.
            }

            BootstrapTiming();
        }

        private void BootstrapTiming()
        {
            // With the flag off, TimeTracker gets no writer from this bootstrapper.
            if (_featureManager[ExamineFeatureFlags.FEATURE_TIMING_LOG].Enabled)
            {
                TimeTracker.RegisterWriter(_timeWriter);
            }
        }
    }
}
