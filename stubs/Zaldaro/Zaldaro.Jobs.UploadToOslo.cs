// Stand-in for the upload-to-Oslo job: only the members the program uses.
namespace Zaldaro.Jobs.UploadToOslo
{
    public class UploadToOsloJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.UploadToOsloJobKey(); }
}
