// Stand-in for Zaldaro.IEF.Common.Modules.Extensions (the column sort order converters): only the members src/ uses.
namespace Zaldaro.IEF.Common.Modules.Extensions
{
    public class ArtifactColumnToFieldSortOrderConverter : global::Zaldaro.ViewModels.Sorting.IColumnToFieldSortOrderConverter
    {
    }

    public class SourceColumnToFieldSortOrderConverter : global::Zaldaro.ViewModels.Sorting.IColumnToFieldSortOrderConverter
    {
    }
}
