using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;


namespace Zaldaro.IEF.Examine.AppStartup
{
    /// <summary>
    /// Runs the synchronous startup steps in order and then the asynchronous ones.
    /// </summary>
    public class ApplicationBootstrapper : IApplicationBootstrapper
    {
        private readonly IEnumerable<IBootstrapper> _bootstrappers;
        private readonly IEnumerable<IAsyncBootstrapper> _asyncBootstrappers;
        private readonly IMessageBusBootstrapper _mbBootstrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationBootstrapper"/> class.
        /// </summary>
        /// <param name="bootstrappers">The boostrappers.</param>
        /// <param name="asyncBootstrappers">The asynchronous bootstrappers.</param>
        public ApplicationBootstrapper(
            IEnumerable<IBootstrapper> bootstrappers,
            IEnumerable<IAsyncBootstrapper> asyncBootstrappers) : this(bootstrappers, asyncBootstrappers, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationBootstrapper"/> class.
        /// </summary>
        /// <param name="bootstrappers">The boostrappers.</param>
        /// <param name="asyncBootstrappers">The asynchronous bootstrappers.</param>
        /// <param name="messagebusBootstrapper">The messagebus bootstrapper signature (designed to run at the end of synchronous bootstrapping).</param>
        public ApplicationBootstrapper(
            IEnumerable<IBootstrapper> bootstrappers,
            IEnumerable<IAsyncBootstrapper> asyncBootstrappers,
            IMessageBusBootstrapper messagebusBootstrapper)
        {
            _bootstrappers = bootstrappers;
            _asyncBootstrappers = asyncBootstrappers;
            _mbBootstrapper = messagebusBootstrapper;
        }

        /// <summary>
        /// Bootstraps the all synchronous.
        /// </summary>
        public void BootstrapAllSynchronous()
        {
            // Steps run in the order the sequence yields them, and an exception from one stops the
            // rest.
            foreach (var bootstrapper in _bootstrappers)
            {
                bootstrapper.Bootstrap();
            }

            // The message bus step runs at the end of synchronous bootstrapping, after every other
            // step; it is skipped when none is supplied.
            _mbBootstrapper?.Bootstrap();
        }

        /// <summary>
        /// Runs all the asynchronous bootstrappers. Its callers await it when the application opens.
        /// </summary>
        /// <returns>A Task</returns>
        public async Task BootstrapAllAsync()
        {
            // Awaited one at a time, so each asynchronous step starts only after the previous one
            // has finished; a fault ends the loop.
            foreach (var asyncBootstrapper in _asyncBootstrappers)
            {
                await asyncBootstrapper.BootstrapAsync().ConfigureAwait(false);
            }
        }
    }
}
