// Stand-in for the common keyword library: only the members the program uses.
namespace Zaldaro.Axiom.Common.Keywords
{
    public interface IKeywordPropertiesProvider { }
    public class KeywordPropertiesProvider : IKeywordPropertiesProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
    public class KeywordsManager : Zaldaro.Analysis.DataProviders.KeywordsAggregation.IKeywordsManager
    {
        public KeywordsManager(Zaldaro.ApplicationSettings.IApplicationSettings settings, Zaldaro.PostProcessing.Keywords.IKeywordDbService keywordDbService, Zaldaro.PostProcessing.Keywords.IKeywordFileService keywordFileService) { }
        public void LoadSavedKeywordFiles(System.Threading.CancellationToken cancellationToken) { }
    }
}
