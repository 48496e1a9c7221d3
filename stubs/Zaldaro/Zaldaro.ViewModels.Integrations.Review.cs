// Stand-in for the Review integration view models: only the members the program uses.
namespace Zaldaro.ViewModels.Integrations.Review
{
    public class ReviewConnectionDetails : Zaldaro.Integrations.Api.IReviewConnectionDetails { }
    public class ReviewIntegration : Zaldaro.Integrations.Api.IReviewIntegration, Zaldaro.Integrations.Api.IProductIntegration { }
}
