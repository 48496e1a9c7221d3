// Stand-in for the export template view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.Template
{
    public interface IExportTemplateWizardViewModelFactory { }
    public class ExportTemplateWizardViewModelFactory : IExportTemplateWizardViewModelFactory { }
}
