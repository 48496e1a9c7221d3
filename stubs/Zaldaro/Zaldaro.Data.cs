// Stand-in for Zaldaro.Data: the case's data contexts.
namespace Zaldaro.Data
{
    public interface ISourceDataContext
    {
    }

    public class ArtifactSorterTranslator : IArtifactSorterTranslator
    {
    }

    public interface IArtifactSorterTranslator
    {
    }

    public interface IDataStoreFactory
    {
    }

    public interface IDataStoreConfigurationFactory
    {
    }

    public interface IMediaContentDetector
    {
    }

    public class MediaContentDetector : IMediaContentDetector
    {
    }

    public interface IHitDataContext
    {
    }
}
