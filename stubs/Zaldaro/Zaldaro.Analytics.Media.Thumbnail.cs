// Stand-in for the thumbnail providers: only the members the program uses.
namespace Zaldaro.Analytics.Media.Thumbnail
{
    public interface IThumbnailProviderFactory { }
    public class ThumbnailProviderFactory : IThumbnailProviderFactory { }
}
