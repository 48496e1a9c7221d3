// Stand-in for Zaldaro.Manager.Timeline.Details: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Manager.Timeline.Details
{
    public interface ITimelineManagerFactory
    {
    }

    public class TimelineManagerCache : global::Zaldaro.Manager.ILayerManagerCache<global::Zaldaro.Data.Timeline.ITimelineDataContext, global::Zaldaro.Analysis.Data.DataSets.ITimelineDataSet>
    {
    }

    public class TimelineManagerFactory : Zaldaro.Manager.Timeline.Details.ITimelineManagerFactory
    {
    }
}
