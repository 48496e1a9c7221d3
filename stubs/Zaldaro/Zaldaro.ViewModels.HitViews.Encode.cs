// Stand-in for the change encoding view models: only the members the program uses.
namespace Zaldaro.ViewModels.HitViews.Encode
{
    public interface IChangeEncodingDialogViewModelFactory { }
    public class ChangeEncodingDialogViewModelFactory : IChangeEncodingDialogViewModelFactory { }
    public interface IChangeEncodingCommandFactory { }
    public class ChangeEncodingCommandFactory : IChangeEncodingCommandFactory { }
}
