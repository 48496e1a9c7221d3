// Stand-in for the Axiom filter API: the date, time, artifact and combined filters, kept as set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Axiom.Model.Case.Api.Filtering;

namespace Zaldaro.Axiom.Filter.Api
{

    public interface IDateFilter
    {
        int MinimumYear { get; }
        int MinimumMonth { get; }
        int MinimumDay { get; }
        int MaximumYear { get; }
        int MaximumMonth { get; }
        int MaximumDay { get; }
    }

    public interface ITimeFilter
    {
        int MinimumHour { get; }
        int MinimumMinute { get; }
        int MinimumSecond { get; }
        int MaximumHour { get; }
        int MaximumMinute { get; }
        int MaximumSecond { get; }
    }

    public interface IArtifactVersionFilter
    {
        IEnumerable<string> ArtifactNames { get; }
    }

    /// <summary>A single filter: it combines no others.</summary>
    public abstract class LeafFilter : IFilter
    {
        public IEnumerator<IFilter> GetEnumerator() => Enumerable.Empty<IFilter>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DateFilter : LeafFilter, IDateFilter
    {
        public int MinimumYear { get; set; }
        public int MinimumMonth { get; set; }
        public int MinimumDay { get; set; }
        public int MaximumYear { get; set; }
        public int MaximumMonth { get; set; }
        public int MaximumDay { get; set; }
    }

    public class TimeFilter : LeafFilter, ITimeFilter
    {
        public int MinimumHour { get; set; }
        public int MinimumMinute { get; set; }
        public int MinimumSecond { get; set; }
        public int MaximumHour { get; set; }
        public int MaximumMinute { get; set; }
        public int MaximumSecond { get; set; }
    }

    /// <summary>Filters combined; the filters are enumerated in the order added.</summary>
    public abstract class AggregateFilter : IFilter
    {
        public List<IFilter> Filters { get; } = new List<IFilter>();
        public IEnumerator<IFilter> GetEnumerator() => Filters.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AggregateAndFilter : AggregateFilter
    {
    }

    public class AggregateOrFilter : AggregateFilter
    {
    }

    public class FilterStore : Zaldaro.Axiom.Filter.Api.SavedFilters.IFilterStore
    {
        public FilterStore() { }
    }
}
