// Stand-in for the picture classification job: only the members the program uses.
namespace Zaldaro.Jobs.Da.PictureClassification
{
    public class PictureClassificationJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.PictureClassificationJobKey(); }
}
