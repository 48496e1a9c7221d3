// Stand-in for Zaldaro.ViewModels.Cards.FileSystem: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.FileSystem
{
    public class FileOffsetLinkCommandFactory : Zaldaro.ViewModels.Cards.FileSystem.IFileOffsetLinkCommandFactory
    {
    }

    public interface IFileOffsetLinkCommandFactory
    {
    }

    public class SourceLinkToFileSystemViewCommandFactory : Zaldaro.ViewModels.Commands.ISourceLinkCommandFactory
    {
    }
}
