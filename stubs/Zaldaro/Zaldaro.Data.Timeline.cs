// Stand-in for Zaldaro.Data.Timeline: the timeline data context that the timeline modules and view states name.
namespace Zaldaro.Data.Timeline
{
    public interface ITimelineDataContext
    {
    }
}
