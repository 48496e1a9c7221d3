// Stand-in for the Review Online sign-in integration: only the members the program uses.
namespace Zaldaro.Integrations.ReviewOnline.AuthBrowser
{
    public interface IReviewOnlineIntegration { }
    public class ReviewOnlineIntegration : IReviewOnlineIntegration { }
}
