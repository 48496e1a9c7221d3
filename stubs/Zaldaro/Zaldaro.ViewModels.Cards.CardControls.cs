// Stand-in for Zaldaro.ViewModels.Cards.CardControls: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.CardControls
{
    public class CardPopupViewModelFactory : Zaldaro.ViewModels.Cards.CardControls.ICardPopupViewModelFactory
    {
    }

    public interface ICardPopupViewModelFactory
    {
    }

    public interface ILocateSourceCardProvider
    {
    }

    public class LocateSourceCardProvider : Zaldaro.ViewModels.Cards.CardControls.ILocateSourceCardProvider
    {
    }

    public class PreviewCardInitialState : Zaldaro.ViewModels.ViewState.IPreviewCardInitialState
    {
        public void RegisterThumbnailView(Zaldaro.ViewModels.ViewOptions.IViewOption thumbnailView) { }
    }
}
