// Stand-in for Zaldaro.ViewModels.FilterBar.Timeline: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.FilterBar.Timeline
{
    public class TimelineArtifactFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class TimelineCategoryFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }

    public class TimelineDateTimeAttributeFilterViewModel : Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel
    {
    }
}
