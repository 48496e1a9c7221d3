// Stand-in for Zaldaro.Analysis.DataProviders.Timeline: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Timeline
{
    public interface ITimelineFieldCategoryColorProvider
    {
    }

    public class TimelineBuildStateProvider : Zaldaro.Analysis.DataProviders.Relationship.IBuildStateProvider
    {
    }

    public class TimelineFieldCategoryBackgroundColorProvider : Zaldaro.Analysis.DataProviders.Timeline.ITimelineFieldCategoryColorProvider
    {
    }

    public class TimelineFieldCategoryForegroundColorProvider : Zaldaro.Analysis.DataProviders.Timeline.ITimelineFieldCategoryColorProvider
    {
    }
}
