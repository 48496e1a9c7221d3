// Stand-in for Zaldaro.Analysis.Data.FileType.Detectors: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.Data.FileType.Detectors
{
    public class ArchiveDetector : Zaldaro.Analysis.Data.FileType.Detectors.IArchiveDetector
    {
    }

    public interface IArchiveDetector
    {
    }
}
