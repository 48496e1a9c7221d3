// Stand-in for Zaldaro.Analysis.Data.SourceDataSets (the source data sets: source attribute factories, the evidence provider and the source context): only the members src/ uses.
namespace Zaldaro.Analysis.Data.SourceDataSets
{
    public class ExtendedSourceAttributeFactory : IExtendedSourceAttributeFactory
    {
    }

    public class ExtendedSourceAttributePreviewFormatter : ISourceAttributePreviewFormatter
    {
    }

    public class FileSystemExtendedSourceAttributeFactory : IFileSystemExtendedSourceAttributeFactory
    {
    }

    public interface IExtendedSourceAttributeFactory
    {
    }

    public interface IFileSystemExtendedSourceAttributeFactory
    {
    }

    public interface ISourceAttributePreviewFormatter
    {
    }

    public interface ISourceContextUpdater : Zaldaro.Analysis.Data.DataSets.IContextUpdater
    {
    }

    public interface ISourceEvidenceProvider
    {
    }

    public class SourceEvidenceProvider : ISourceEvidenceProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FlatteningSourceSetExpander : Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving.ISourceSetExpander
    {
    }

    public interface IReadOnlySourceDataSetProvider
    {
    }

    public interface ISourceDataContextManager
    {
    }

    public interface ISourceDataSetProvider
    {
    }

    public interface ISourceSetExporter
    {
    }

    public interface ISourceSetPathHelper
    {
    }

    public interface ISourceSetProgressCalculator
    {
    }

    public class SourceDataContextManager : Zaldaro.Analysis.Data.SourceDataSets.ISourceDataContextManager
    {
    }

    public class SourceDataSetProvider : Zaldaro.Analysis.Data.SourceDataSets.ISourceDataSetProvider, Zaldaro.Analysis.Data.SourceDataSets.IReadOnlySourceDataSetProvider
    {
    }

    public class SourceSetExporter : Zaldaro.Analysis.Data.SourceDataSets.ISourceSetExporter
    {
    }

    public class SourceSetPathHelper : Zaldaro.Analysis.Data.SourceDataSets.ISourceSetPathHelper
    {
    }

    public class SourceSetProgressCalculator : Zaldaro.Analysis.Data.SourceDataSets.ISourceSetProgressCalculator
    {
    }
}
