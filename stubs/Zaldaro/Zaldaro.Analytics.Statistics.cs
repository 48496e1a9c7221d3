// Stand-in for the Zaldaro.Analytics statistics: the dimensions and metrics of a report.
using System.Collections.Generic;

namespace Zaldaro.Analytics.Statistics
{

    public interface IStatistics
    {
        ICollection<string> Keys { get; }
        object this[string key] { get; set; }
    }

    public class Statistics : IStatistics
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public ICollection<string> Keys => _values.Keys;

        public object this[string key]
        {
            get => _values.TryGetValue(key, out var value) ? value : null;
            set => _values[key] = value;
        }
    }
}
