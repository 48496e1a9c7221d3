// Stand-in for the post-processing job events.
using System;
using System.Collections.Generic;
using Zaldaro.Jobs;
using Zaldaro.Jobs.PostProcessing.Keywords;

namespace Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs
{

    public class JobStatusReportEventArgs : System.EventArgs
    {
        public JobId JobId { get; set; }
        public JobStatusReport JobStatus { get; set; }
    }

    public class AnalyticsJobStatisticsEventArgs : System.EventArgs
    {
        public object JobTypeKey { get; set; }
        public JobStatusReport JobStatusReport { get; set; }
        public string ItemType { get; set; }
        public IEnumerable<string> ClassifiedBy { get; set; }
        public string Optimization { get; set; }
        public string GpuCompute { get; set; }
        public string GpuName { get; set; }
        public int NumberItemsProcessed { get; set; }
        public int TotalNumberItemsToClassify { get; set; }
        public int NumberItemsTagged { get; set; }
    }

    public class OcrJobStatisticsEventArgs : System.EventArgs
    {
        public TimeSpan? Duration { get; set; }
        public string OcrSettings { get; set; }
        public string JobStatus { get; set; }
        public int TotalOcrResults { get; set; }
    }

    public class RemoveEvidenceTelemetryEventArgs : System.EventArgs
    {
    }

    public class KeywordPostProcessingStartedTelemetryEventArgs : System.EventArgs
    {
        public IEnumerable<TelemetryMeasure> Measures { get; set; }
    }
}
