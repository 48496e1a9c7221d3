// Stand-in for the translation view model factories: only the members the program uses.
namespace Zaldaro.ViewModels.Enrichment.Translation
{
    public interface ITranslateOptionsViewModelFactory { }
    public class TranslateOptionsViewModelFactory : ITranslateOptionsViewModelFactory { }
    public interface ITranslateTextViewModelFactory { }
    public class TranslateTextViewModelFactory : ITranslateTextViewModelFactory { }
}
