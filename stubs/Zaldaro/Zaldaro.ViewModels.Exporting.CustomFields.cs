// Stand-in for the export custom fields view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.CustomFields
{
    public interface ICustomTitlePageFieldViewModelFactory { }
    public class CustomTitlePageFieldViewModelFactory : ICustomTitlePageFieldViewModelFactory { }
    public interface ICustomTitlePageFieldsControlViewModelFactory { }
    public class CustomTitlePageFieldsControlViewModelFactory : ICustomTitlePageFieldsControlViewModelFactory { }
}
