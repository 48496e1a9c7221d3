// Stand-in for Zaldaro.ViewModels.Cards.Factories: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.Factories
{
    public class CardStateFactory : Zaldaro.ViewModels.Cards.Factories.ICardStateFactory
    {
        public CardStateFactory(System.Collections.Generic.Dictionary<Zaldaro.ViewModels.Cards.Connection.CardStateKey, string> dictionary) { }
        public CardStateFactory() { }
    }

    public class DetailCardItemFactory : Zaldaro.ViewModels.Cards.IDetailCardItemFactory
    {
    }

    public class HexTextViewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>, Zaldaro.ViewModels.Cards.Factories.IHexTextCardFactory, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.IHitItem>
    {
    }

    public class HiveKeyLinkCommandFactory : Zaldaro.ViewModels.Cards.Factories.ILinkCommandFactory
    {
    }

    public interface ICardFactory<T>
    {
    }

    public interface ICardStateFactory
    {
    }

    public interface IHexTextCardFactory
    {
    }

    public interface IIndexFieldFactory
    {
    }

    public interface ILinkCommandFactory
    {
    }

    public interface IMediaCategorizationItemFactory
    {
    }

    public interface IPicturePreviewPopupFactory
    {
    }

    public class IndexFieldFactory : Zaldaro.ViewModels.Cards.Factories.IIndexFieldFactory
    {
    }

    public class MediaCategorizationItemFactory : Zaldaro.ViewModels.Cards.Factories.IMediaCategorizationItemFactory
    {
    }

    public class PreviewCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>, Zaldaro.ViewModels.Cards.Factories.IPicturePreviewPopupFactory
    {
    }

    public class RegKeyDetailsCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.IHitItem>
    {
    }

    public class SourceLinkToRegistryViewCommandFactory : Zaldaro.ViewModels.Commands.ISourceLinkCommandFactory
    {
    }

    public class TranslateCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.IHitItem>, Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>
    {
    }

    public interface IPreviewPopupFactory<T>
    {
    }
}
