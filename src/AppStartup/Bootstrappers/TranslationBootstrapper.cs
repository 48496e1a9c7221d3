/*
 * Awaits the translation service's Initialization task, so this async startup step finishes only
 * when that task does; a fault in it surfaces here.
 */
using System.Threading.Tasks;
using Zaldaro.Axiom.Enrichment;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class TranslationBootstrapper : IAsyncBootstrapper
    {
        private readonly ITextTranslationService _textTranslationService;

        public TranslationBootstrapper(ITextTranslationService textTranslationService)
        {
            _textTranslationService = textTranslationService;
        }

        public async Task BootstrapAsync()
        {
            await _textTranslationService.Initialization;
        }
    }
}
