// Stand-in for Zaldaro.ViewModels.FilterBar.FieldFilter.TimeFilter.GlobalTimeFilter (the global time filter view models): only the members src/ uses.
namespace Zaldaro.ViewModels.FilterBar.FieldFilter.TimeFilter.GlobalTimeFilter
{
    public class FragmentFilterDropdownViewModel : IFragmentFilterDropdownViewModel
    {
    }
    public interface IFragmentFilterDropdownViewModel
    {
    }
}
