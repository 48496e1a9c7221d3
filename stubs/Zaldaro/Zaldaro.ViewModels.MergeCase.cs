// Stand-in for Zaldaro.ViewModels.MergeCase: only the members src/ uses.
namespace Zaldaro.ViewModels.MergeCase
{
    public interface IMergeCaseDialogViewModelFactory
    {
    }

    public class MergeCaseDialogViewModelFactory : IMergeCaseDialogViewModelFactory
    {
    }
}
