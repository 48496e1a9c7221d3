// Stand-in for the job keys of the case model: the key of each job factory, and the one the program compares with.
namespace Zaldaro.Model.JobKeys
{
    public class FeatureVectorExtractionJobKey : IJobTypeKey
    {
        public static readonly object KEY = new FeatureVectorExtractionJobKey();
    }
}
namespace Zaldaro.Model.JobKeys
{
    public class CPSAnalysisJobKey : IJobTypeKey { }
    public class FullTextSearchJobKey : IJobTypeKey { }
    public class HitGeoCoordinateJobKey : IJobTypeKey { }
    public class IndexingJobKey : IJobTypeKey { }
    public class MediaExplorerJobKey : IJobTypeKey { }
    public class RelationshipJobKey : IJobTypeKey { }
    public class RemoveEvidenceJobKey : IJobTypeKey { }
    public class SchemaUpgradeJobKey : IJobTypeKey { }
    public class TimelineJobKey : IJobTypeKey { }
    public class OcrJobKey : IJobTypeKey { }
    public class ChatClassificationJobKey : IJobTypeKey { }
    public class ChatThreadJobKey : IJobTypeKey { }
    public class PictureClassificationJobKey : IJobTypeKey { }
    public class PostProcessingKeywordsJobKey : IJobTypeKey { }
    public class UploadToOsloJobKey : IJobTypeKey { }
    public class UploadToReviewJobKey : IJobTypeKey { }
}
namespace Zaldaro.Model.JobKeys
{
    public interface IJobTypeKey { }
}
