// Stand-in for Zaldaro.Data.Timeline.
namespace Zaldaro.Data.Timeline
{
    public interface ITimelineDataContext
    {
    }
}
