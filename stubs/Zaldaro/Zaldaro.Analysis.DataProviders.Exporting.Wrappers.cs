// Stand-in for the exporter wrappers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Exporting.Wrappers
{
    public interface IVolatilityExporter { }
    public class VolatilityExporter : IVolatilityExporter { }
}
