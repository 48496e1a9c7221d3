// Stand-in for Zaldaro.ViewModels.HitViews.Features: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Features
{
    public class OpenExternalHitPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public class WorldMapViewPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }
}
