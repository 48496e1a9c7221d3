// Stand-in for the tags and comments data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.TagsComments
{
    public class MutableTagsCommentsSyncControllerMessageBusClient { }
}
