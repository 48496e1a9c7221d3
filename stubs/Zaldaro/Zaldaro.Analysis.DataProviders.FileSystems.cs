// Stand-in for Zaldaro.Analysis.DataProviders.FileSystems (the file system data providers and the file system extractor): only the members src/ uses.
using Zaldaro.Manager;
namespace Zaldaro.Analysis.DataProviders.FileSystems
{
    public class ArtifactFileHitGenerator : IArtifactFileHitGenerator
    {
    }

    public class FileSystemDataLocalizer : IFileSystemDataLocalizer
    {
    }

    public class HitSourceProviderFactory : IHitSourceProviderFactory
    {
    }

    public interface IArtifactFileHitGenerator
    {
    }
    public interface IFileSystemExtractor
    {
    }

    public interface IHitSourceProviderFactory
    {
    }

    public interface ISourceDataPackageFetcher
    {
    }

    public class SourceDataPackageFetcher : ISourceDataPackageFetcher
    {
    }

    public class FileSystemExtractor : IFileSystemExtractor
    {
        public FileSystemExtractor(global::Zaldaro.Messaging.IMessageBus messageBus, global::Zaldaro.Controls.Wpf.ProgressReport.IProgressReportFactory progressReportFactory, global::Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory) { }
    }

    public class SourceHitsDataFetcherCase : global::Zaldaro.Model.Case.ISourceHitsDataFetcherCase, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
