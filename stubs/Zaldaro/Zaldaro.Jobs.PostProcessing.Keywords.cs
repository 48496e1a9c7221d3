// Stand-in for the keyword post-processing jobs: the scan-created event and the telemetry measures.
namespace Zaldaro.Jobs.PostProcessing.Keywords
{
    public class KPPUserScanCreatedEventArgs : System.EventArgs
    {
    }

    public class TelemetryMeasure
    {
        public enum MetricType
        {
            Count,
            Duration
        }

        public string Category { get; set; }
        public string Label { get; set; }
        public MetricType MetricFormat { get; set; }
        public object Value { get; set; }

        public object GetValue() => Value;
    }
}
namespace Zaldaro.Jobs.PostProcessing.Keywords
{
    public class PostProcessingKeywordsJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.PostProcessingKeywordsJobKey(); }

    public interface IMessagePublisher
    {
    }

    public interface IPostProcessingKeywordFactory
    {
    }

    public class PostProcessingKeywordFactory : IPostProcessingKeywordFactory
    {
    }
}
