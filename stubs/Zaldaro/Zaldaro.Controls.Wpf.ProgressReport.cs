// Stand-in for the Zaldaro.Controls progress report: the status of a finished operation.
namespace Zaldaro.Controls.Wpf.ProgressReport
{
    public enum ProgressStatus
    {
        Completed,
        Failed,
        Cancelled
    }

    public interface IProgressReportFactory
    {
    }

    public class ProgressReportFactory : IProgressReportFactory
    {
    }
}
