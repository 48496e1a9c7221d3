// Stand-in for Zaldaro.Analysis.DataProviders.Snapshots: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Snapshots
{
    public interface ISnapshotSerializer
    {
    }

    public interface ISnapshotsProvider
    {
    }

    public class SnapshotSerializer : Zaldaro.Analysis.DataProviders.Snapshots.ISnapshotSerializer
    {
    }

    public class SnapshotsProvider : Zaldaro.Analysis.DataProviders.Snapshots.ISnapshotsProvider
    {
    }
}
