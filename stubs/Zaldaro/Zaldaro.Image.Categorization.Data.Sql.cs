// Stand-in for the image categorization SQLite repositories: only the members the program uses.
namespace Zaldaro.Image.Categorization.Data.Sql
{
    public class ProjectVicMediaRepository : Zaldaro.Image.Categorization.Data.IProjectVicMediaRepository { }
    public class CategorizeFilesHashItemRepository : Zaldaro.Image.Categorization.Data.ICategorizeFilesHashItemRepository { }
}
