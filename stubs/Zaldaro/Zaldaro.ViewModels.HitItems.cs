// Stand-in for Zaldaro.ViewModels.HitItems: the hit items.
namespace Zaldaro.ViewModels.HitItems
{
    public interface IHitItem
    {
    }
}
namespace Zaldaro.ViewModels.HitItems
{
    public interface IVirtualItemFactory<T> { }

    public class HitItemsExportCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public interface IRegistryHitItemsProvider
    {
    }
}
