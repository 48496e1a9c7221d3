// Stand-in for the image categorization model: only the members the program uses.
namespace Zaldaro.Image.Categorization.Model
{
    public interface IProjectVicMediaFactory { }
    public class ProjectVicMediaFactory : IProjectVicMediaFactory { }
}
