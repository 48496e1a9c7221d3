// Stand-in for Zaldaro.ViewModels.LoadingSpinner: only the members src/ uses.
namespace Zaldaro.ViewModels.LoadingSpinner
{
    public interface ILoadingSpinnerViewModelFactory
    {
    }

    public class LoadingSpinnerViewModelFactory : ILoadingSpinnerViewModelFactory
    {
    }
}
