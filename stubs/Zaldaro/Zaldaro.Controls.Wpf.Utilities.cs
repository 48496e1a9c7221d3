// Stand-in for the WPF utilities of Zaldaro.Controls: the application state manager.
using Zaldaro.ViewModels;

namespace Zaldaro.Controls.Wpf.Utilities
{
    public class ApplicationStateManager : IApplicationStateManager
    {
    }
}
