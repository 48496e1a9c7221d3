// Stand-in for Zaldaro.ViewModels.ViewOptionDetails: only the members src/ uses.
namespace Zaldaro.ViewModels.ViewOptionDetails
{
    public class ClassicViewOptionDetails : IViewOptionDetails
    {
    }

    public class ColumnViewOptionDetails : IViewOptionDetails
    {
    }

    public interface IViewOptionDetails
    {
    }
}
