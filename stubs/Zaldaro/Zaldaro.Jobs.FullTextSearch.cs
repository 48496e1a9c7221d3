// Stand-in for the full text search job: only the members the program uses.
namespace Zaldaro.Jobs.FullTextSearch
{
    public class FullTextSearchJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.FullTextSearchJobKey(); }
}
