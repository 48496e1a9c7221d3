// Stand-in for the export wizard view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.ExportWizard
{
    public interface IExportWizardViewModelFactory { }
    public class ExportWizardViewModelFactory : IExportWizardViewModelFactory { }
    public class ExportWizardFormatProvider : Zaldaro.Export.Api.IExportFormatProvider { }
}
