// Stand-in for Zaldaro.Analysis.DataProviders.TempFiles (the temporary file helpers): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.TempFiles
{
    public interface ITempFileHelper
    {
    }

    public class TempFileHelper : ITempFileHelper
    {
    }
}
