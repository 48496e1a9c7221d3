// Stand-in for Zaldaro.Analysis.DataProviders.Email: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Email
{
    public class EmailCommentCountProvider : Zaldaro.Analysis.DataProviders.Email.IEmailCommentCountProvider, Zaldaro.Analysis.DataProviders.Counts.ICommentCountProvider, Zaldaro.Analysis.DataProviders.Counts.ICachedCountProvider
    {
    }

    public class EmailReprocessIndexManager : Zaldaro.Analysis.DataProviders.Email.IEmailReprocessIndexManager
    {
    }

    public class EmailTagCountProvider : Zaldaro.Analysis.DataProviders.Email.IEmailTagCountProvider, Zaldaro.Analysis.DataProviders.Counts.ITagCountProvider, Zaldaro.Analysis.DataProviders.Counts.ICachedCountProvider
    {
    }

    public interface IEmailCommentCountProvider
    {
    }

    public interface IEmailReprocessIndexManager
    {
    }

    public interface IEmailTagCountProvider
    {
    }
}
