// Stand-in for the memory analysis (Volatility) runner: only the members the program uses.
namespace Zaldaro.Volatility
{
    public interface IVolatilityExecutable { }
    public class VolatilityExecutable : IVolatilityExecutable { }
}
