// Stand-in for the timeline building job: only the members the program uses.
namespace Zaldaro.Jobs.Timeline
{
    public class TimelineBuildingJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.TimelineJobKey(); }
}
