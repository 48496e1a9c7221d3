/*
 * Contract for a startup step that runs asynchronously and is awaited by the caller.
 */
using System.Threading.Tasks;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public interface IAsyncBootstrapper
    {
        Task BootstrapAsync();
    }
}
