// Stand-in for Zaldaro.Utilities.Memento: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Utilities.Memento
{
    public interface IMementoCaretaker<T>
    {
    }

    public interface IMementoOriginator<T>
    {
    }

    public class MementoCaretaker<T> : Zaldaro.Utilities.Memento.IMementoCaretaker<T>
    {
    }

    public class MementoOriginator<T> : Zaldaro.Utilities.Memento.IMementoOriginator<T>
    {
    }
}
