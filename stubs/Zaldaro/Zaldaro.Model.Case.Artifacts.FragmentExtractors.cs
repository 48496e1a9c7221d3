// Stand-in for the artifact fragment extractors: only the members the program uses.
namespace Zaldaro.Model.Case.Artifacts.FragmentExtractors
{
    public interface IFragmentStreamExtractor { }
    public class FragmentStreamExtractor : IFragmentStreamExtractor { }
}
