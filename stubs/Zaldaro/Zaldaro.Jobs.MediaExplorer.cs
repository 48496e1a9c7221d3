// Stand-in for the media explorer job: only the members the program uses.
namespace Zaldaro.Jobs.MediaExplorer
{
    public class MediaExplorerJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.MediaExplorerJobKey(); }
}
