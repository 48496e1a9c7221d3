// Stand-in for Zaldaro.Application.RegistryViewer.Model: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Application.RegistryViewer.Model
{
    public interface IRegItem
    {
    }
}
