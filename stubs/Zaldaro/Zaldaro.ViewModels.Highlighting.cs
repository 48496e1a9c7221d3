// Stand-in for Zaldaro.ViewModels.Highlighting (the highlighter providers, factories and translators): only the members src/ uses.
namespace Zaldaro.ViewModels.Highlighting
{
    public class HighlighterFactory : IHighlighterFactory
    {
    }

    public class HighlighterResetter : IHighlighterResetter
    {
    }

    public class HtmlHighlighterFactory : IHtmlHighlighterFactory
    {
    }

    public interface IHighlighterFactory
    {
    }

    public interface IHighlighterResetter
    {
    }

    public interface IHighlighterTranslator<T>
    {
    }

    public interface IHtmlHighlighterFactory
    {
    }

    public interface IHighlighterProvider
    {
    }

    public interface IMutableHighlighterProvider
    {
    }

    public interface IFilterOptionToHighlighterTranslator
    {
    }
}
