/*
 * Renders a date filter as a year/month/day range, and returns false for objects that are not date
 * filters.
 */
using System.Diagnostics.CodeAnalysis;
using Zaldaro.Axiom.Filter.Api;

namespace Zaldaro.IEF.Examine.Telemetry.Converters
{
    internal sealed class DateFilterConverter : ITelemetryStringConverter
    {
        public bool TryConvertToTelemetryString(object objectToConvert, out string telemetryString)
        {
            telemetryString = string.Empty;
            var filter = objectToConvert as IDateFilter;

            if (filter == null) return false;

            // Month and day are zero-padded to two digits while the year prints as is. Year 2021,
            // month 3, day 7 prints as 2021/03/07.
            telemetryString = string.Format("Date between {0}/{1}/{2} and {3}/{4}/{5}",
                filter.MinimumYear, filter.MinimumMonth.ToString("D2"), filter.MinimumDay.ToString("D2"),
                filter.MaximumYear, filter.MaximumMonth.ToString("D2"), filter.MaximumDay.ToString("D2"));
            return true;
        }
    }
}
