// Stand-in for the image categorization repositories: only the members the program uses.
namespace Zaldaro.Image.Categorization.Data
{
    public interface IProjectVicMediaRepository { }
    public interface ICategorizeFilesHashItemRepository { }
}
