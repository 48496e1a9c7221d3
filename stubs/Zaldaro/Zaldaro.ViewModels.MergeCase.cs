// Stand-in for Zaldaro.ViewModels.MergeCase (the merge-case dialog factories): only the members src/ uses.
namespace Zaldaro.ViewModels.MergeCase
{
    public interface IMergeCaseDialogViewModelFactory
    {
    }

    public class MergeCaseDialogViewModelFactory : IMergeCaseDialogViewModelFactory
    {
    }
}
