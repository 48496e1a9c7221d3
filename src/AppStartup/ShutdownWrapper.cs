using System.Windows;

namespace Zaldaro.IEF.Examine.AppStartup
{
    /// <summary>
    /// Wraps the WPF static shutdown, to allow for testability.
    /// </summary>
    public class ShutdownWrapper : IShutdownWrapper
    {
        /// <summary>
        /// Shuts down the WPF Application.
        /// </summary>
        public void Shutdown()
        {
            // Needs a running WPF Application; Application.Current is null without one.
            System.Windows.Application.Current.Shutdown();
        }
    }
}
