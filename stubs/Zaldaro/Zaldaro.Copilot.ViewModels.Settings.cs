// Stand-in for the Copilot settings view models: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels.Settings
{
    public interface ISettingsHelperService { }
    public class SettingsHelperService : ISettingsHelperService { }
    public class SettingsCopilotTabViewModel : Zaldaro.Copilot.ViewModels.Common.ICopilotTab
    {
        public SettingsCopilotTabViewModel(Zaldaro.Analytics.IProductAwareAnalyticsManager analyticsManager) => AnalyticsManager = analyticsManager;

        public Zaldaro.Analytics.IProductAwareAnalyticsManager AnalyticsManager { get; }
        public int OrderTab => 0;
    }
}
