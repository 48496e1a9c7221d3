// Stand-in for Zaldaro.ViewModels.Cards.Factories.FactoryProviders (the card factory providers): only the members src/ uses.
namespace Zaldaro.ViewModels.Cards.Factories.FactoryProviders
{
    public interface IArtifactCardFactoryProvider
    {
        System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetFactories();
        System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetAllExceptPreviewCardFactory();
        System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.IPreviewPopupFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetPreviewPopupFactories();
    }

    public class AnimatedPicturePreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class ArtifactCardFactoryProvider : Zaldaro.ViewModels.Cards.Factories.FactoryProviders.IArtifactCardFactoryProvider
    {
        private readonly System.Collections.Generic.List<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> _factories;
        public ArtifactCardFactoryProvider(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> factories) => _factories = System.Linq.Enumerable.ToList(factories);
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetAllExceptPreviewCardFactory() => System.Linq.Enumerable.Where(_factories, f => !(f is Zaldaro.ViewModels.Cards.Factories.PreviewCardFactory));
        public System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetFactories() => _factories;
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.IPreviewPopupFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>> GetPreviewPopupFactories() => System.Linq.Enumerable.OfType<Zaldaro.ViewModels.Cards.Factories.IPreviewPopupFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>>(_factories);
    }

    public class ArtifactDetailCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class ArtifactExtendedAttributesCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class ChatHitItemCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class EvidenceCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class FileSystemCardFactoryProvider : Zaldaro.ViewModels.Cards.Factories.FactoryProviders.IFileSystemCardFactoryProvider
    {
        private readonly System.Collections.Generic.List<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>> _factories;
        public FileSystemCardFactoryProvider(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>> factories) => _factories = System.Linq.Enumerable.ToList(factories);
        public System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>> GetFactories() => _factories;
    }

    public class FileSystemDetailCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class FileSystemExtendedAttributesCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public interface IFileSystemCardFactoryProvider
    {
        System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>> GetFactories();
    }

    public class JsonViewerCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class LevelDbViewerCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class LocateSourceCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class MapPreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class MediaCategorizationDetailCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class MediaRelatedHitsCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class MitreAttackRuleCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class OcrPreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class PListViewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class PdfPreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class PicturePreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class PlainMarkupPreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class PotentialCloudEvidenceLeadCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class RebuiltWebpageCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class SingleItemCardsProvider<T> : Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<T>, Zaldaro.Messaging.IMessageBusClient
    {
        public SingleItemCardsProvider(System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<T>> cardFactories) => CardFactories = cardFactories;
        public System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<T>> CardFactories { get; }
        public void Dispose() { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SqliteViewerCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class UsenetPreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class VirtualSingleItemCardsProvider<T> : Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<T>, Zaldaro.Messaging.IMessageBusClient
    {
        public VirtualSingleItemCardsProvider(System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<T>> cardFactories) => CardFactories = cardFactories;
        public System.Collections.Generic.IReadOnlyList<Zaldaro.ViewModels.Cards.Factories.ICardFactory<T>> CardFactories { get; }
        public void Dispose() { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class YaraMatchesViewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class YaraRuleSetCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }

    public class ZippedAttachmentCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>
    {
    }
}
