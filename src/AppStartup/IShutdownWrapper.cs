/*
 * Public contract wrapping a single parameterless Shutdown call behind an interface.
 */
namespace Zaldaro.IEF.Examine.AppStartup;

public interface IShutdownWrapper
{
    void Shutdown();
}
