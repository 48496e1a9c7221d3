// Stand-in for Zaldaro.ViewModels.QuickTips: the quick tips dialog.
namespace Zaldaro.ViewModels.QuickTips
{
    public interface IQuickTipsDialogViewModelFactory
    {
        object Create();
    }

    public class QuickTipsDialogViewModelFactory : IQuickTipsDialogViewModelFactory
    {
        public object Create() => null;
    }
}
