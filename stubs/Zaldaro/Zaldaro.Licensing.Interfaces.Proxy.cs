// Stand-in for the licensing library's proxy interface: what asks the user for proxy credentials.
namespace Zaldaro.Licensing.Interfaces.Proxy
{
    public interface IProxyCredentialsProvider
    {
    }
}
