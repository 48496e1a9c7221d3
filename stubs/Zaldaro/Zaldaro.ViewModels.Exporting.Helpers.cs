// Stand-in for Zaldaro.ViewModels.Exporting.Helpers (the export helpers: view state export): only the members src/ uses.
namespace Zaldaro.ViewModels.Exporting.Helpers
{
    public class GoToHitHelper : IGoToHitHelper
    {
    }

    public interface IGoToHitHelper
    {
    }
}
