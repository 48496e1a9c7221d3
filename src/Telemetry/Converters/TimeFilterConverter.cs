/*
 * Renders a time filter as an hour:minute:second range, and returns false for anything that is not
 * a time filter.
 */
using System.Diagnostics.CodeAnalysis;
using Zaldaro.Axiom.Filter.Api;

namespace Zaldaro.IEF.Examine.Telemetry.Converters
{
    internal sealed class TimeFilterConverter : ITelemetryStringConverter
    {
        public bool TryConvertToTelemetryString(object objectToConvert, out string telemetryString)
        {
            telemetryString = string.Empty;
            var filter = objectToConvert as ITimeFilter;
            if (filter == null) return false;

            // Every component is zero-padded to two digits. Hour 9, minute 5, second 0 prints as
            // 09:05:00, so the text reads "Time between 09:05:00 and ...".
            telemetryString = string.Format("Time between {0}:{1}:{2} and {3}:{4}:{5}",
                filter.MinimumHour.ToString("D2"), filter.MinimumMinute.ToString("D2"),
                filter.MinimumSecond.ToString("D2"), filter.MaximumHour.ToString("D2"),
                filter.MaximumMinute.ToString("D2"), filter.MaximumSecond.ToString("D2"));
            return true;
        }
    }
}
