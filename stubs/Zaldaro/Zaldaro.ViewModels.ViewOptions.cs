// Stand-in for Zaldaro.ViewModels.ViewOptions: the artifact view options and the saved default view.
namespace Zaldaro.ViewModels.ViewOptions
{
    public enum DefaultViewOption
    {
        HorizontalMultiColumn,
        HorizontalSplitDetail,
        ClassicColumn,
    }

    public interface IViewOption
    {
        bool IsDefaultView { get; set; }
        string ViewName { get; }
        bool ViewIsEnabled { get; }
    }

    public interface IArtifactRowViewOption : IViewOption
    {
    }

    public interface IArtifactMultiColumnViewOption : IViewOption
    {
    }

    public interface IArtifactSingleColumnViewOption : IViewOption
    {
    }

    public interface IArtifactClassicColumnViewOption : IViewOption
    {
    }

    public interface IArtifactThumbnailViewOption : IViewOption
    {
    }

    public class CurrentViewOptionProvider : global::Zaldaro.ViewModels.Providers.ICurrentViewOptionProvider
    {
        public void SetViewDropdownViewModel(global::Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdownViewModel) { }
    }

    public interface INavigationViewOption : IViewOption
    {
    }

    public interface IViewDropdownViewModel
    {
    }

    public interface ISuperTimelineViewOption
    {
    }

    public interface IViewOptionMenuItemFactory<T>
    {
    }

    public class ViewOption : Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }

    public interface IViewDropDownFactory
    {
        Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel Create(System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.IViewOption> viewOptions, string name);
    }
}
