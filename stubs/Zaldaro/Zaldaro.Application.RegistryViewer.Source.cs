// Stand-in for Zaldaro.Application.RegistryViewer.Source: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Application.RegistryViewer.Source
{
    public interface IRegTreeBuilder
    {
    }

    public interface IRegistryHiveItemsProvider
    {
    }

    public class RegTreeBuilder : Zaldaro.Application.RegistryViewer.Source.IRegTreeBuilder
    {
    }

    public class RegistryHiveItemsProvider : Zaldaro.Application.RegistryViewer.Source.IRegistryHiveItemsProvider
    {
    }
}
