// Stand-in for the shared WPF value converters: only the members the program uses.
namespace Zaldaro.ValueConverters
{
    public class TagNameLocalizationConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => null;
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) => null;
    }
}
