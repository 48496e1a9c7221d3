// Stand-in for the HashSets Manager view models: only the members the program uses.
namespace Zaldaro.ViewModels.Integrations.HashSetsManager
{
    public class HashSetsManagerStateChangedHandler : Zaldaro.Integrations.HashSetsManager.IIntegrationStateChangeHandler { }
}
