// Stand-in for the filter view models: only the members the program uses.
namespace Zaldaro.ViewModels.Filters
{
    public interface IFindSimilarImagesFilterService { }
}
