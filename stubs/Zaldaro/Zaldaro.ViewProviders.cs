// Stand-in for Zaldaro.ViewProviders (the HTML highlighter factory): only the members src/ uses.
using Zaldaro.ViewModels.Highlighting;
namespace Zaldaro.ViewProviders
{
    public class HighlighterProvider : IMutableHighlighterProvider
    {
    }
}
