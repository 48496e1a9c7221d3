/*
 * Internal contract with an Initialize method and a ShutDown method, neither taking arguments nor
 * returning a value.
 */
using Zaldaro.IEF.Examine;
using Zaldaro.IEF.Examine.AppStartup;

namespace Zaldaro.IEF.Examine.AppStartup
{
    internal interface IShutdownManager
    {
        void ShutDown();
        void Initialize();
    }
}
