// Stand-in for the export services API: only the members the program uses.
namespace Zaldaro.Export.Api.Services
{
    public interface IExportHistoryService { }
}
