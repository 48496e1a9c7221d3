// Stand-in for Zaldaro.ViewModels.Dialogs: the dialog factories.
using System.Windows.Input;

namespace Zaldaro.ViewModels.Dialogs
{
    public interface IFindSimilarChangeViewDialogFactory
    {
        void SetMediaCommand(ICommand mediaCommand);
    }
}
namespace Zaldaro.ViewModels.Dialogs
{
    public interface ISelectEvidenceDialogFactory { }
    public class SelectEvidenceDialogFactory : ISelectEvidenceDialogFactory { }
    public interface IRemoveEvidenceConfirmationDialogFactory { }
    public class RemoveEvidenceConfirmationDialogFactory : IRemoveEvidenceConfirmationDialogFactory { }

    public class CaseOnNetworkDialogDialogService : ICaseOnNetworkDialogService
    {
    }

    public class ConfirmProcessOpeningDialogFactory : IConfirmProcessOpeningDialogFactory
    {
    }

    public interface ICaseOnNetworkDialogService
    {
    }

    public interface IConfirmProcessOpeningDialogFactory
    {
    }

    public interface IRenameEvidenceDialogFactory
    {
    }

    public class RenameEvidenceDialogFactory : IRenameEvidenceDialogFactory
    {
    }
}
namespace Zaldaro.ViewModels.Dialogs
{
    public class FindSimilarChangeViewModelFactory : IFindSimilarChangeViewDialogFactory
    {
        public void SetMediaCommand(System.Windows.Input.ICommand mediaCommand) { }
    }
}
