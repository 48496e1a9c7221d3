// Stand-in for the media preview view models: only the members the program uses.
namespace Zaldaro.ViewModels.Media.Preview
{
    public class ShowExternalPicturePopupCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
    public class ShowPicturePopupCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }

    public class AnimatedMediaPreviewFactory : Zaldaro.ViewModels.Media.Preview.IPreviewFactory
    {
    }

    public class ArtifactMediaPreviewViewModel : Zaldaro.ViewModels.Media.Preview.IArtifactMediaPreviewViewModel
    {
    }

    public interface IArtifactMediaPreviewViewModel
    {
    }

    public interface IMediaPreviewFactory
    {
    }

    public interface IMediaPreviewViewModel
    {
    }

    public interface IPreviewFactory
    {
    }

    public class MediaPreviewFactory : Zaldaro.ViewModels.Media.Preview.IMediaPreviewFactory
    {
    }

    public class PictureMediaPreviewFactory : Zaldaro.ViewModels.Media.Preview.IPreviewFactory
    {
    }

    public class VideoMediaPreviewFactory : Zaldaro.ViewModels.Media.Preview.IPreviewFactory
    {
    }
}
