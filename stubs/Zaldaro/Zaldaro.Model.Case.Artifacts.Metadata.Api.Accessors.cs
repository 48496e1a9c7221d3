// Stand-in for Zaldaro.Model.Case.Artifacts.Metadata.Api.Accessors: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Model.Case.Artifacts.Metadata.Api.Accessors
{
    public class ChangeEncodingPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public class FilterOnConversationPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public interface IPinCollectionFactory
    {
    }

    public class OpenLocationPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public class PinCollectionFactory : Zaldaro.Model.Case.Artifacts.Metadata.Api.Accessors.IPinCollectionFactory
    {
    }

    public class ProfilePinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }

    public class SaveDocumentsPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }
}
