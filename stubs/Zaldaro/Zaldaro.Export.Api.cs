// Stand-in for the export API: only the members the program uses.
namespace Zaldaro.Export.Api
{
    public interface IExportFormatProvider { }
    public interface ICustomFieldsService { }
    public class CustomFieldsService : ICustomFieldsService { }
}
