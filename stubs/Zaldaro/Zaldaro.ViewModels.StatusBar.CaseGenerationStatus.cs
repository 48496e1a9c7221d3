// Stand-in for Zaldaro.ViewModels.StatusBar.CaseGenerationStatus (the case generation status view models and the case monitor): only the members src/ uses.
namespace Zaldaro.ViewModels.StatusBar.CaseGenerationStatus
{
    public class CaseGenerationStatusProvider : ICaseGenerationStatusProvider
    {
    }

    public class CaseGenerationStatusViewModelFactory : ICaseGenerationStatusViewModelFactory
    {
    }

    public interface ICaseGenerationStatusProvider
    {
    }

    public interface ICaseGenerationStatusViewModelFactory
    {
    }

    public interface ICaseMonitor
    {
    }

    public class CaseMonitor : ICaseMonitor
    {
        public CaseMonitor(global::Zaldaro.Logging.ILogger logger, string id) { }
    }
}
