// Stand-in for the case model: only the members the program uses.
namespace Zaldaro.Model.Case
{
    public interface INote { }

    public class CaseContextInfoFactory : ICaseContextInfoFactory
    {
    }

    public class CaseQuerierFactory : ICaseQuerierFactory
    {
    }

    public interface ICaseContextInfoFactory
    {
    }

    public interface ICaseQuerierFactory
    {
    }

    public interface ISourceHitsDataFetcherCase
    {
    }

    public static class SystemTags
    {
        public const string Bookmark = "Bookmark";
        public const string Evidence = "Evidence";
        public const string OfInterest = "Of interest";
    }
}
