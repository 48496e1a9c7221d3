// Stand-in for Zaldaro.ViewModels.MultiItemCards: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.MultiItemCards
{
    public interface IMediaCategoryCardFactory : IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>
    {
    }

    public interface IMultiItemCardFactory<T>
    {
    }

    public interface IProfileCardFactory : IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>
    {
    }

    public interface ITagCardFactory : IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>, IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>, IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Sources.ISource>, IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.IHitItem>
    {
    }
}
