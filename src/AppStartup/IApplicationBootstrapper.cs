/*
 * Contract offering two ways to run the bootstrap steps: a blocking call, or a task the caller
 * awaits.
 */
using System.Threading.Tasks;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.IEF.Examine;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;

namespace Zaldaro.IEF.Examine.AppStartup
{
    public interface IApplicationBootstrapper
    {
        void BootstrapAllSynchronous();
        Task BootstrapAllAsync();
    }
}
