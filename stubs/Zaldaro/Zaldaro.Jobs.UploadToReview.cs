// Stand-in for the upload-to-Review job: only the members the program uses.
namespace Zaldaro.Jobs.UploadToReview
{
    public class UploadToReviewJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.UploadToReviewJobKey(); }
}
