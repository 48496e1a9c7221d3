// Stand-in for the schema upgrade job: only the members the program uses.
namespace Zaldaro.Jobs.Schema
{
    public class SchemaUpgradeJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.SchemaUpgradeJobKey(); }
}
