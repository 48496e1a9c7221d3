// Stand-in for the context data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Context
{
    public interface IContextFactory { }
    public class ContextFactory : IContextFactory { }

    public class CurrentExplorerContextProvider : IHitViewContextProvider
    {
    }

    public interface IHitViewContextProvider
    {
    }
}
