// Stand-in for the export column configuration view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.ColumnConfig
{
    public class ColumnConfigItemsProvider : Zaldaro.Export.Api.ColumnConfig.IColumnConfigItemsProvider { }
    public interface IColumnConfigTemplateWizardViewModelFactory { }
    public class ColumnConfigTemplateWizardViewModelFactory : IColumnConfigTemplateWizardViewModelFactory { }
}
