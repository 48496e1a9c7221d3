// Stand-in for the text translation service: only the members the program uses.
namespace Zaldaro.Axiom.Enrichment
{
    public interface ITextTranslationService
    {
        System.Threading.Tasks.Task Initialization { get; }
    }
    public class TextTranslationService : ITextTranslationService
    {
        public System.Threading.Tasks.Task Initialization => System.Threading.Tasks.Task.CompletedTask;
    }
}
