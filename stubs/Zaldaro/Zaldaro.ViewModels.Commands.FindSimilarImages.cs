// Stand-in for the find similar images commands: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.FindSimilarImages
{
    public interface IFindSimilarHelper { }
    public class FindSimilarHelper : IFindSimilarHelper { }
}
namespace Zaldaro.ViewModels.Commands.FindSimilarImages
{
    public interface IFindSimilarImagesService { }
    public class FindSimilarImagesService : IFindSimilarImagesService, Zaldaro.ViewModels.Filters.IFindSimilarImagesFilterService { }
    public interface IFindSimilarEnabledChecker { }
    public class FindSimilarEnabledChecker : IFindSimilarEnabledChecker { }
    public interface IFindSimilarCoordinator { }
    public interface IFindSimilarContainer { }
    public class FindSimilarContainer : IFindSimilarContainer
    {
        public FindSimilarContainer(System.Windows.Input.ICommand buildFindSimilarCommand, System.Windows.Input.ICommand findSimilarCaseImageCommand, System.Windows.Input.ICommand findSimilarExternalImageCommand)
        {
            BuildFindSimilarCommand = buildFindSimilarCommand;
            FindSimilarCaseImageCommand = findSimilarCaseImageCommand;
            FindSimilarExternalImageCommand = findSimilarExternalImageCommand;
        }

        public System.Windows.Input.ICommand BuildFindSimilarCommand { get; }
        public System.Windows.Input.ICommand FindSimilarCaseImageCommand { get; }
        public System.Windows.Input.ICommand FindSimilarExternalImageCommand { get; }
    }
}
