// Stand-in for the media fragment extractors: only the members the program uses.
namespace Zaldaro.Model.Case.Artifacts.FragmentExtractors.Media
{
    public interface IMediaFragmentsExtractor { }
    public class MediaFragmentsExtractor : IMediaFragmentsExtractor { }
}
