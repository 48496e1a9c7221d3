// Stand-in for the media explorer events.
using System.Collections.Generic;

namespace Zaldaro.Analysis.DataProviders.Media.Events
{

    public class MediaExplorerSortingOptionChangedEventArgs : System.EventArgs
    {
        public string SortingOption { get; set; }
    }

    public class MediaExplorerGroupingOptionChangedEventArgs : System.EventArgs
    {
        public string GroupingOption { get; set; }
    }

    public class MediaExplorerFilterChangedEventArgs : System.EventArgs
    {
        public IEnumerable<string> FilterOptions { get; set; }
    }
}
