// Stand-in for Zaldaro.ViewModels.Exporting.Helpers: only the members src/ uses.
namespace Zaldaro.ViewModels.Exporting.Helpers
{
    public class GoToHitHelper : IGoToHitHelper
    {
    }

    public interface IGoToHitHelper
    {
    }
}
