// Stand-in for Zaldaro.Analysis.DataProviders.TempFiles: only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.TempFiles
{
    public interface ITempFileHelper
    {
    }

    public class TempFileHelper : ITempFileHelper
    {
    }
}
