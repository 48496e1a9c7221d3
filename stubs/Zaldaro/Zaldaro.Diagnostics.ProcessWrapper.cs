// Stand-in for Zaldaro.Diagnostics.ProcessWrapper (the process factory): only the members src/ uses.
namespace Zaldaro.Diagnostics.ProcessWrapper
{
    public interface IProcessFactory
    {
    }

    public interface IStartAxiomProcessHelper
    {
    }

    public class ProcessFactory : IProcessFactory
    {
    }

    public class StartAxiomProcessHelper : IStartAxiomProcessHelper
    {
    }
}
