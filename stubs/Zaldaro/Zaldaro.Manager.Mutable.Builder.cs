// Stand-in for the mutable tags and comments index builder: only the members the program uses.
namespace Zaldaro.Manager.Mutable.Builder
{
    public interface IMutableTagsCommentsBuilder { }
    public class MutableTagsCommentsBuilder : IMutableTagsCommentsBuilder { }
}
