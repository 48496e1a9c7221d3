// Stand-in for Zaldaro.Controls.ViewModels.CaseOpening: the open case view model.
using System.Threading.Tasks;

namespace Zaldaro.Controls.ViewModels.CaseOpening
{
    public interface IOpenCaseViewModel
    {
        Task LoadRecentCasesAsync();
        /// <summary>True when the case was opened.</summary>
        Task<bool> OpenCase(string casePath);
        System.Windows.Input.ICommand BrowseCaseCommand { get; }
        System.Windows.Input.ICommand OpenCaseCommand { get; }
    }
}
namespace Zaldaro.Controls.ViewModels.CaseOpening
{
    public interface IOptimizeCaseDialogViewModelFactory { }
    public class OptimizeCaseDialogViewModelFactory : IOptimizeCaseDialogViewModelFactory { }
}
