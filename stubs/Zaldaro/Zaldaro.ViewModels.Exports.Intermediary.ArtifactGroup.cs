// Stand-in for Zaldaro.ViewModels.Exports.Intermediary.ArtifactGroup: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Exports.Intermediary.ArtifactGroup
{
    public class ArtifactTypeContextMenuFactory : Zaldaro.ViewModels.Exports.Intermediary.ArtifactGroup.IArtifactTypeContextMenuFactory
    {
    }

    public class ExportPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public interface IArtifactTypeContextMenuFactory
    {
    }
}
