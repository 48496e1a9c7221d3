// Stand-in for Zaldaro.Artifacts.Api.Analyzers: the artifact analyzers.
namespace Zaldaro.Artifacts.Api.Analyzers
{
    public interface IAnalyzer
    {
        global::Zaldaro.Artifacts.Api.Loader.IArtifactDescriptor Descriptor { get; }
    }
}
