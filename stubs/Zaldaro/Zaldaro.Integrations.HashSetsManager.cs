// Stand-in for the HashSets Manager integration: only the members the program uses.
namespace Zaldaro.Integrations.HashSetsManager
{
    public interface IHashSetsManagerController { }
    public interface IHashSetsManagerControllerFactory
    {
        IHashSetsManagerController Create();
    }
    public class HashSetsManagerControllerFactory : IHashSetsManagerControllerFactory
    {
        public IHashSetsManagerController Create() => new Controller();

        private class Controller : IHashSetsManagerController { }
    }
    public interface IHashSetsManagerConnectionDetails { }
    public class HashSetsManagerOptions : IHashSetsManagerConnectionDetails { }
    public interface IHashSetTelemetry { }
    public interface IIntegrationStateChangeHandler { }
    public interface IHashSetsManagerIntegration { }
    public class HashSetsManagerIntegrationPreference : IHashSetsManagerIntegration, Zaldaro.Integrations.Api.IProductIntegration { }
}
