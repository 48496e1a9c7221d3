/*
 * Initializes the shutdown manager when Bootstrap runs, as one of the startup steps.
 */
using Zaldaro.IEF.Examine;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    class ShutDownBootstrapper : IBootstrapper
    {
        private readonly IShutdownManager _shutDownManager;

        public ShutDownBootstrapper(IShutdownManager shutDownManager)
        {
            _shutDownManager = shutDownManager;
        }

        public void Bootstrap()
        {
            _shutDownManager.Initialize();
        }
    }
}
