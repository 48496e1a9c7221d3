// Stand-in for Zaldaro.Jobs.MutableFtsTagsComments: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Jobs.MutableFtsTagsComments
{
    public class MutableFtsTagsCommentsJobFactory : Zaldaro.Jobs.IJobFactory
    {
        public object JobTypeKey { get; set; }
    }
}
