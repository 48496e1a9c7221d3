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

    /// <summary>The drop-down that IViewDropDownFactory builds: its view options, in order, and its name.</summary>
    public class ViewDropdownViewModel : IViewDropdownViewModel
    {
        public ViewDropdownViewModel(System.Collections.Generic.IEnumerable<IViewOption> viewOptions, string name)
        {
            ViewOptions = new System.Collections.Generic.List<IViewOption>(viewOptions);
            Name = name;
        }

        public System.Collections.Generic.IReadOnlyList<IViewOption> ViewOptions { get; }
        public string Name { get; }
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
