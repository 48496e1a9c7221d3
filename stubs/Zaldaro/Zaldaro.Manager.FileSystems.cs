// Stand-in for Zaldaro.Manager.FileSystems (the file system managers: evidence numbers and data localizer): only the members src/ uses.
namespace Zaldaro.Manager.FileSystems
{
    public class EvidenceNumberFactory : global::Zaldaro.Manager.FileSystems.IEvidenceNumberFactory
    {
    }
}
namespace Zaldaro.Manager.FileSystems
{
    public interface ISourceStreamProviderFactory { }
    public interface ISourceTreeProvider { }

    public interface IEvidenceNumberFactory
    {
    }
}
