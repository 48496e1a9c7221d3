// Stand-in for Zaldaro.Analysis.DataProviders.Tags.TagsEventArgs: the tag messages.
namespace Zaldaro.Analysis.DataProviders.Tags.TagsEventArgs
{
    public class RequestTagsFromCaseEventArgs
    {
    }
}
