// Stand-in for the translation commands: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.Enrichment
{
    public interface ITranslateCommand { }
    public class TranslateCommand : ITranslateCommand
    {
        public TranslateCommand(Zaldaro.Analysis.DataProviders.Translation.ITextTranslationProvider textTranslationProvider, Zaldaro.ViewModels.Enrichment.Translation.ITranslateTextViewModelFactory translateTextViewModelFactory, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Messaging.IEventHandlerRunner uiUpdater, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory) { }
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
    public interface ITranslateOptionsCommand { }
    public class TranslateOptionsCommand : ITranslateOptionsCommand
    {
        public TranslateOptionsCommand(Zaldaro.Analysis.DataProviders.Translation.ITextTranslationProvider textTranslationProvider, Zaldaro.ViewModels.Enrichment.Translation.ITranslateOptionsViewModelFactory translateOptionsViewModelFactory, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService) { }
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
}
