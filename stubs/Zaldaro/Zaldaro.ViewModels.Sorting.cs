// Stand-in for Zaldaro.ViewModels.Sorting (the column sort order converters): only the members src/ uses.
namespace Zaldaro.ViewModels.Sorting
{
    public interface IColumnToFieldSortOrderConverter
    {
    }
}
