// Stand-in for the export column configuration API: only the members the program uses.
namespace Zaldaro.Export.Api.ColumnConfig
{
    public interface IColumnConfigTemplatesService { }
    public class ColumnConfigTemplatesService : IColumnConfigTemplatesService { }
    public interface IColumnConfigItemsProvider { }
}
