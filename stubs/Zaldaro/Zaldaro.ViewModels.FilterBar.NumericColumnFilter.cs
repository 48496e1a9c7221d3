// Stand-in for Zaldaro.ViewModels.FilterBar.NumericColumnFilter: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.NumericColumnFilter
{
    public interface IDynamicFilterViewModel
    {
    }

    public class NumericBasicColumnFilter
    {
        public NumericBasicColumnFilter(string appliedFilterName, string fragmentType, DataType dataType, Zaldaro.ViewModels.FilterBar.NumericColumnFilter.NumericFilterOptionFactory factory) { }
    }

    public class NumericFilterOptionFactory
    {
        public NumericFilterOptionFactory() { }
    }

    public enum DataType
    {
        UInt64,
    }
}
