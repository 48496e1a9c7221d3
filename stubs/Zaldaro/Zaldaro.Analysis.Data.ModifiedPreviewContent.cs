// Stand-in for Zaldaro.Analysis.Data.ModifiedPreviewContent: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.Data.ModifiedPreviewContent
{
    public class HexDecoder : Zaldaro.Analysis.Data.ModifiedPreviewContent.IHexDecoder
    {
    }

    public class HexTextSelectionExporter : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class HighlighterPreviewContentConverterFactory : Zaldaro.Analysis.Data.ModifiedPreviewContent.IPreviewContentConverterFactory
    {
    }

    public interface IHexDecoder
    {
    }

    public interface ILevelDbService
    {
    }

    public interface IPreviewContentConverter
    {
    }

    public interface IPreviewContentConverterFactory
    {
    }

    public interface IPreviewContentModifierFactory
    {
    }

    public interface ISqliteDatabaseService
    {
    }

    public class LevelDbService : Zaldaro.Analysis.Data.ModifiedPreviewContent.ILevelDbService
    {
    }

    public class PreviewContentConverter : Zaldaro.Analysis.Data.ModifiedPreviewContent.IPreviewContentConverter
    {
    }

    public class PreviewContentModifierFactory : Zaldaro.Analysis.Data.ModifiedPreviewContent.IPreviewContentModifierFactory
    {
    }

    public class SqliteDatabaseService : Zaldaro.Analysis.Data.ModifiedPreviewContent.ISqliteDatabaseService
    {
    }
}
