// Stand-in for the export library: only the members the program uses.
namespace Zaldaro.Export
{
    public enum ExportType
    {
        None,
        General,
        MultipleWithChildren,
        PortableCase,
        ProjectVic,
        ZaldaroReview,
        OsloHits,
        VICTim2Format,
        VICTim13Format
    }
    public interface IExporterFactory { }
    public class ExporterFactory : IExporterFactory { }
    public class ExportHistoryService : Zaldaro.Export.Api.Services.IExportHistoryService
    {
        public ExportHistoryService(Zaldaro.Manager.ICaseQuerier caseQuerier) { }
    }
}
