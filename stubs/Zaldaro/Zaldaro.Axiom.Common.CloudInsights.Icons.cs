// Stand-in for the cloud insights icons: only the members the program uses.
namespace Zaldaro.Axiom.Common.CloudInsights.Icons
{
    public class ArtifactsIconProvider : Zaldaro.Axiom.Common.CloudInsights.IIconProvider { }
}
