// Stand-in for the Review Online integration: only the members the program uses.
namespace Zaldaro.Integrations.ReviewOnline
{
    public interface IReviewOnlineConnectionConfigFactory { }
    public class ReviewOnlineConnectionConfigFactory : IReviewOnlineConnectionConfigFactory { }
}
