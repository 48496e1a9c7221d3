// Stand-in for the licensing view models of Zaldaro.ViewModels: only the members the program uses.
namespace Zaldaro.ViewModels.Licensing
{
    public class AnimatedMapsFeatureTracker : Zaldaro.Analysis.DataProviders.Licensing.IAnimatedMapsFeatureTracker { }
}
