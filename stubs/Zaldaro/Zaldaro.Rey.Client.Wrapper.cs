// Stand-in for the Rey (Copilot service) client; it connects to nothing: only the members the program uses.
namespace Zaldaro.Rey.Client.Wrapper
{
    public class ReyClientFactory { }
    public interface IReyAndEdinClient { }
    public class ReyAndEdinClient : IReyAndEdinClient { }
}
