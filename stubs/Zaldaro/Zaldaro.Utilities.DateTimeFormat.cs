// Stand-in for Zaldaro.Utilities.DateTimeFormat: the date and time format provider.
namespace Zaldaro.Utilities.DateTimeFormat
{
    public interface IDateTimeFormatProvider
    {
    }
}
