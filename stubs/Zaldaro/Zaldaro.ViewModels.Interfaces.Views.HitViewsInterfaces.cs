// Stand-in for Zaldaro.ViewModels.Interfaces.Views.HitViewsInterfaces: the preview card's first state.
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.ViewModels.Interfaces.Views.HitViewsInterfaces
{
    // IPreviewCardInitialState lives in Zaldaro.ViewModels.ViewState (CardFactoryFileSystemModule names it there);
    // this namespace is only imported, so it keeps an internal marker.
    internal static class NamespaceMarker
    {
    }
}
