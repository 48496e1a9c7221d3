// Stand-in for the licence-usage trackers of Zaldaro.Analysis.DataProviders: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Licensing
{
    public interface IAnimatedMapsFeatureTracker { }
}
