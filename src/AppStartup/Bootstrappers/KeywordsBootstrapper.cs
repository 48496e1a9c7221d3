/*
 * Loads saved keyword files at startup through a KeywordsManager built from the application
 * settings and the keyword database and file services.
 */
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Common.Keywords;
using Zaldaro.PostProcessing.Keywords;
using System.Threading;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class KeywordsBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _settings;
        private readonly IKeywordDbService _keywordDbService;
        private readonly IKeywordFileService _keywordFileService;

        public KeywordsBootstrapper(IApplicationSettings settings, IKeywordDbService keywordDbService, IKeywordFileService keywordFileService)
        {
            _settings = settings;
            _keywordDbService = keywordDbService;
            _keywordFileService = keywordFileService;
        }

        public void Bootstrap()
        {
            // The manager is created per call and not kept, so it lives only for this load.
            var manager = new KeywordsManager(_settings, _keywordDbService, _keywordFileService);
            // A default CancellationToken can never be cancelled, so this load cannot be stopped
            // through the token.
            manager.LoadSavedKeywordFiles(new CancellationToken());
        }
    }
}
