// Stand-in for Zaldaro.ViewModels.MultiItemCards.Comment: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.MultiItemCards.Comment
{
    public class CommentCardFactory : Zaldaro.ViewModels.MultiItemCards.Comment.ICommentCardFactory
    {
    }

    public class CommentCommandFactory : Zaldaro.ViewModels.MultiItemCards.Comment.ICommentCommandFactory
    {
    }

    public interface ICommentCardFactory
    {
    }

    public interface ICommentCommandFactory
    {
    }
}
