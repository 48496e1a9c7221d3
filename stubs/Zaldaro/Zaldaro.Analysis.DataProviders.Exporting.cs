// Stand-in for the export data provider events.
namespace Zaldaro.Analysis.DataProviders.Exporting
{
    public class ExportFinishedEventArgs : System.EventArgs
    {
        public string ExportType { get; set; }
        public Zaldaro.Controls.Wpf.ProgressReport.ProgressStatus ExportStatus { get; set; }
        public string ExportSelectionType { get; set; }
        public System.TimeSpan ExportDuration { get; set; }
        public int HitCount { get; set; }
        public int ProblemCount { get; set; }
    }
}
namespace Zaldaro.Analysis.DataProviders.Exporting
{
    public interface IMediaCategorizationsExportableObjectHelper { }
    public class MediaCategorizationsExportableObjectHelper : IMediaCategorizationsExportableObjectHelper { }
}
