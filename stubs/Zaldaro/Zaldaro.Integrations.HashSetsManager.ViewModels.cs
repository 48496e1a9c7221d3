// Stand-in for the HashSets Manager integration view models: only the members the program uses.
namespace Zaldaro.Integrations.HashSetsManager.ViewModels
{
    public interface IHashSetsManagerStatusViewModel { }
    public class HashSetsManagerStatusViewModel : IHashSetsManagerStatusViewModel { }
}
