// Stand-in for Zaldaro.ViewModels.ViewOptionDetails (the view option details): only the members src/ uses.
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
