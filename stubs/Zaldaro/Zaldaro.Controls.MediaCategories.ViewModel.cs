// Stand-in for the media category view model events.
using System.Collections.Generic;

namespace Zaldaro.Controls.MediaCategories.ViewModel
{

    public class MediaCategoryHashAddedTelemetryEventArgs : System.EventArgs
    {
        public IEnumerable<string> Categories { get; set; }
        public int Count { get; set; }
    }
}
