// Stand-in for Zaldaro.Application.Updater (the application updater; it looks for no update): only the members src/ uses.
namespace Zaldaro.Application.Updater
{
    public class AxiomUpdaterFactory
    {
        public IApplicationUpdater Create() => new ApplicationUpdater();
    }

    public interface IApplicationUpdater
    {
    }

    /// <summary>Looks for no update: nothing is fetched.</summary>
    public class ApplicationUpdater : IApplicationUpdater
    {
    }
}
