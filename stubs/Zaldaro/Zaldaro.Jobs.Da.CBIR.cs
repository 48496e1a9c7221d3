// Stand-in for the feature vector extraction (find similar) job: only the members the program uses.
namespace Zaldaro.Jobs.Da.CBIR
{
    public class FeatureVectorExtractionJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = global::Zaldaro.Model.JobKeys.FeatureVectorExtractionJobKey.KEY; }
}
