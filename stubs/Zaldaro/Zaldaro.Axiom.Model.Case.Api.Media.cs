// Stand-in for the media model: the answers of a media attribute filter.
namespace Zaldaro.Axiom.Model.Case.Api.Media
{
    public enum MediaAttributesBooleanOptions
    {
        True,
        False,
        Unknown
    }
}
