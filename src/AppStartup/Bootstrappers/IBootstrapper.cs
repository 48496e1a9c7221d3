/*
 * Contract for a startup step that runs synchronously and returns nothing.
 */
namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public interface IBootstrapper
    {
        void Bootstrap();
    }
}
