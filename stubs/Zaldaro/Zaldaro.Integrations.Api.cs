// Stand-in for the product integrations API (Review, Oslo, Thorn, hash sets): only the members the program uses.
namespace Zaldaro.Integrations.Api
{
    public interface IProductIntegration { }
    public interface IReviewConnectionDetails { }
    public interface IReviewIntegration { }
    public interface IOsloConnectionDetails { }
    public interface IOsloIntegration { }
}
