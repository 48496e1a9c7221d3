// Stand-in for Zaldaro.Utilities.Translation: translators between data shapes.
namespace Zaldaro.Utilities.Translation
{
    public interface ITranslator<TIn, TOut>
    {
    }
}
