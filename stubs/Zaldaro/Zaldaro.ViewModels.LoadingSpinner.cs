// Stand-in for Zaldaro.ViewModels.LoadingSpinner (the loading spinner view models): only the members src/ uses.
namespace Zaldaro.ViewModels.LoadingSpinner
{
    public interface ILoadingSpinnerViewModelFactory
    {
    }

    public class LoadingSpinnerViewModelFactory : ILoadingSpinnerViewModelFactory
    {
    }
}
