// Stand-in for the tag and comment count providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Counts
{
    public interface ICachedCountProvider { }
    public interface ITagCountProvider { }
    public interface ICommentCountProvider { }
    public interface IArtifactTagCountProvider { }
    public class ArtifactTagCountProvider : IArtifactTagCountProvider, ITagCountProvider, ICachedCountProvider { }
    public interface IHitSetTagCountProvider { }
    public class HitSetTagCountProvider : IHitSetTagCountProvider, ITagCountProvider, ICachedCountProvider { }
    public interface ISourceTagCountProvider { }
    public class SourceTagCountProvider : ISourceTagCountProvider, ITagCountProvider, ICachedCountProvider { }
    public interface IMediaTagCountProvider { }
    public class MediaTagCountProvider : IMediaTagCountProvider, ITagCountProvider, ICachedCountProvider { }
    public interface ITimelineTagCountProvider { }
    public class TimelineTagCountProvider : ITimelineTagCountProvider, ITagCountProvider, ICachedCountProvider { }
    public interface IArtifactCommentCountProvider { }
    public class ArtifactCommentCountProvider : IArtifactCommentCountProvider, ICommentCountProvider, ICachedCountProvider { }
    public interface ISourceCommentCountProvider { }
    public class SourceCommentCountProvider : ISourceCommentCountProvider, ICommentCountProvider, ICachedCountProvider { }
    public interface IMediaCommentCountProvider { }
    public class MediaCommentCountProvider : IMediaCommentCountProvider, ICommentCountProvider, ICachedCountProvider { }
    public interface ITimelineCommentCountProvider { }
    public class TimelineCommentCountProvider : ITimelineCommentCountProvider, ICommentCountProvider, ICachedCountProvider { }
}
