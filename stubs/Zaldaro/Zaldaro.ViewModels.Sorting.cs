// Stand-in for Zaldaro.ViewModels.Sorting: only the members src/ uses.
namespace Zaldaro.ViewModels.Sorting
{
    public interface IColumnToFieldSortOrderConverter
    {
    }
}
