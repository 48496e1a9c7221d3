// Stand-in for Zaldaro.ViewModels.UnitsOfMeasure: units of measure.
namespace Zaldaro.ViewModels.UnitsOfMeasure
{
    public enum DistanceUnitOfMeasure
    {
        Feet
    }
}
