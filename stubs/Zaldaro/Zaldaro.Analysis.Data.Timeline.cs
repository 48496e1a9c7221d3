// Stand-in for Zaldaro.Analysis.Data.Timeline: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.Data.Timeline
{
    public interface ITimelineContextUpdater : Zaldaro.Analysis.Data.DataSets.IContextUpdater
    {
    }
    public interface ITimelineDataContextManager
    {
    }

    public interface ITimelineDataFetcher
    {
    }

    public interface ITimelineDataLocalizer
    {
    }

    public class TimelineDataContextManager : global::Zaldaro.Analysis.Data.Timeline.ITimelineDataContextManager
    {
    }

    public class TimelineDataFetcher : Zaldaro.Analysis.Data.Timeline.ITimelineDataFetcher
    {
    }

    public class TimelineDataLocalizer : Zaldaro.Analysis.Data.Timeline.ITimelineDataLocalizer
    {
        public TimelineDataLocalizer(System.Collections.Generic.IDictionary<Zaldaro.ViewModels.HitItems.Timeline.ITimelineItemType, Zaldaro.Analysis.Data.DataSets.IDataLocalizer> localizers) { }
    }
}
