// Stand-in for Zaldaro.ViewModels.HitViews.Histogram (the histogram converters): only the members src/ uses.
namespace Zaldaro.ViewModels.HitViews.Histogram
{
    public class HistogramLogToHitCountConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => value;
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => value;
    }

    public class HistogramDataCollectionFactory : Zaldaro.ViewModels.HitViews.Histogram.IHistogramDataCollectionFactory
    {
    }

    public class HistogramDataHelper : Zaldaro.ViewModels.HitViews.Histogram.IHistogramDataHelper
    {
    }

    public class HistogramDataPointFactory : Zaldaro.ViewModels.HitViews.Histogram.IHistogramDataPointFactory
    {
    }

    public class HistogramFileManager : Zaldaro.ViewModels.HitViews.Histogram.IHistogramFileManager
    {
    }

    public class HistogramViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }

    public interface IHistogramDataCollectionFactory
    {
    }

    public interface IHistogramDataHelper
    {
    }

    public interface IHistogramDataPointFactory
    {
    }

    public interface IHistogramFileManager
    {
    }
}
