// Stand-in for the licensing library's proxy service (no network use).
namespace Zaldaro.Licensing.Proxy
{
    public class ProxyService
    {
    }
}
