// Stand-in for Zaldaro.ViewModels.ViewOptions.DropdownOptions: the view dropdowns.
using System.Collections.Generic;

namespace Zaldaro.ViewModels.ViewOptions.DropdownOptions
{
    public class DropdownViewModel : Zaldaro.ViewModels.ViewOptions.DropdownOptions.IDropdownViewModel
    {
        public IList<object> DropdownOptions { get; } = new List<object>();

        public void HandleOptionClicked(object option, object parameter)
        {
        }
        public DropdownViewModel(System.Collections.Generic.IEnumerable<object> options, string automationId) { foreach (var option in options) DropdownOptions.Add(option); }
    }

    public interface ISortDropdownOptionFactory
    {
    }

    public class SortDropdownOptionFactory : ISortDropdownOptionFactory
    {
    }

    public class DropdownOption
    {
        public DropdownOption(string imagePath, string title) { }
    }

    public interface IDropdownViewModel
    {
    }

    public interface IFileSystemViewOption
    {
    }

    public class RecursiveOption : Zaldaro.ViewModels.ViewOptions.DropdownOptions.DropdownOption
    {
        public RecursiveOption(string imagePath, string title) : base(imagePath, title) { }
    }

    public class SortOption : Zaldaro.ViewModels.ViewOptions.DropdownOptions.DropdownOption
    {
        public SortOption(string imagePath, string title, string header) : base(imagePath, title) { }
    }

    public class SortingDropdownViewModel : Zaldaro.ViewModels.ViewOptions.DropdownOptions.IDropdownViewModel
    {
    }

    public class ZoomOption : Zaldaro.ViewModels.ViewOptions.DropdownOptions.DropdownOption
    {
        public ZoomOption(string imagePath, string title, int zoom) : base(imagePath, title) { }
    }
}
