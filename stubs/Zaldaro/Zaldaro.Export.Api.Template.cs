// Stand-in for the export template API: only the members the program uses.
namespace Zaldaro.Export.Api.Template
{
    public interface IExportTemplatesService { }
    public class ExportTemplatesService : IExportTemplatesService { }
}
