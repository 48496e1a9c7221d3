// Stand-in for the job progress view models: only the members the program uses.
namespace Zaldaro.Controls.ViewModels.Jobs
{
    public interface IPostProcessingKeywordsProgressDetailsViewModel { }
    public class PostProcessingKeywordsProgressDetailsViewModel : IPostProcessingKeywordsProgressDetailsViewModel { }
}
namespace Zaldaro.Controls.ViewModels.Jobs
{
    public interface IAnalyticsProgressDetailsFactory { }
    public class AnalyticsProgressDetailsFactory : IAnalyticsProgressDetailsFactory { }
    public interface IProgressDetailItemFactory { }
    public class ProgressDetailItemFactory : IProgressDetailItemFactory { }
    public interface IFullTextSearchProgressDetailsViewModel { }
    public class FullTextSearchProgressDetailsViewModel : IFullTextSearchProgressDetailsViewModel { }
    public interface IBuildProgressDetailsViewModel { }

    public class GoToNextItemHelper : IGoToNextItemHelper
    {
    }

    public interface IGoToNextItemHelper
    {
    }

    public interface IJobProgressReportFactory
    {
    }

    public class JobProgressReportFactory : IJobProgressReportFactory
    {
    }
}
namespace Zaldaro.Controls.ViewModels.Jobs
{
    public interface IOcrProgressDetailsFactory { }
    public class OcrProgressDetailsFactory : IOcrProgressDetailsFactory { }

    public class BuildProgressDetailsViewModel : Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel
    {
    }
}
