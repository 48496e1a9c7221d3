// Stand-in for Zaldaro.Analysis.Data.Services: only the members src/ uses.
namespace Zaldaro.Analysis.Data.Services
{
    public class AndroidBinaryXmlConverterService : IAndroidBinaryXmlConverterService
    {
    }

    public interface IAndroidBinaryXmlConverterService
    {
    }
}
