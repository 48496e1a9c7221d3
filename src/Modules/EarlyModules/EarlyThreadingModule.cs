using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    /// <summary>
    /// This module sets up threading components that can be used during bootstrapping
    /// before any settings have been loaded.
    /// </summary>
    class EarlyThreadingModule : Module
    {
        /// <summary>
        /// Key shared with consumers that resolve the root cancellation source; changing it breaks
        /// every ResolveKeyed call that uses this constant's value.
        /// </summary>
        public const string RootCancellationTokenSourceKey = "rootCancellationTokenSource";

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<CancellationTokenFactory>()
                .As<ICancellationTokenFactory>()
                .SingleInstance();

            builder.RegisterType<CancellationTokenSourceFactory>()
                .As<ICancellationTokenSourceFactory>()
                .SingleInstance();

            // One root source for the whole container, wrapped so it is handed out through
            // ICancellationTokenSource.
            builder.Register(c =>
                {
                    var tokenFactory = c.Resolve<ICancellationTokenFactory>();
                    return new CancellationTokenSourceWrapper(tokenFactory, new CancellationTokenSource());
                })
                .Keyed<ICancellationTokenSource>(RootCancellationTokenSourceKey)
                .SingleInstance();

            // The scheduler is captured from whatever thread first resolves IEventHandlerRunner,
            // so that first resolve must happen on the UI thread to marshal updates there.
            builder.Register(c =>
                {
                    // This scheduler will schedule tasks to run on the same thread
                    // that AXIOM is being run from. This allows scheduled tasks to update the
                    // user interface properly.
                    // If we're running unit tests, there is no synchronization context, causing TaskScheduler.FromCurrentSynchronizationContext() to throw an exception.
                    // If we’re unit testing, fall back on TaskScheduler.Current
                    TaskScheduler scheduler;
                    if (SynchronizationContext.Current != null)
                    {
                        scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                    }
                    else
                    {
                        // This value should already be the current task scheduler. Keeping it simple for now and just setting this to TaskScheduler.Current
                        scheduler = TaskScheduler.Current;
                    }

                    // The runner shares the root cancellation source, so cancelling the root also
                    // stops handlers run through it.
                    return new UserInterfaceUpdater(scheduler, c.ResolveKeyed<ICancellationTokenSource>(RootCancellationTokenSourceKey));
                })
                .As<IEventHandlerRunner>()
                .SingleInstance();
        }
    }
}
