// Stand-in for the hit geo-coordinate job: only the members the program uses.
namespace Zaldaro.Jobs.HitGeoCoordinates
{
    public class HitGeoCoordinateJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.HitGeoCoordinateJobKey(); }

    public class HitGeoCoordinateJob
    {
        public static readonly System.Collections.Generic.IEnumerable<string> BUILD_PROGRESS_DETAIL_ITEMS = new string[0];
    }
}
