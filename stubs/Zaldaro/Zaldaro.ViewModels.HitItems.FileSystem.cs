// Stand-in for Zaldaro.ViewModels.HitItems.FileSystem: the file system hit items.
namespace Zaldaro.ViewModels.HitItems.FileSystem
{
    public interface IFileSystemHitItem
    {
    }
}
