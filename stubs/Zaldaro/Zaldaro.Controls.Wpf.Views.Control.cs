// Stand-in for the time zone controller of the Zaldaro.Controls views: keeps the machine's own date format.
using System.Globalization;

namespace Zaldaro.Controls.Wpf.Views.Control
{
    public static class TimeZoneChangeController
    {
        public static DateTimeFormatInfo LocalDateTimeFormat { get; set; }
    }
}
