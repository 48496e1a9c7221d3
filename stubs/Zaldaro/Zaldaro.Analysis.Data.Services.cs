// Stand-in for Zaldaro.Analysis.Data.Services (the data services: the Android binary XML converter): only the members src/ uses.
namespace Zaldaro.Analysis.Data.Services
{
    public class AndroidBinaryXmlConverterService : IAndroidBinaryXmlConverterService
    {
    }

    public interface IAndroidBinaryXmlConverterService
    {
    }
}
