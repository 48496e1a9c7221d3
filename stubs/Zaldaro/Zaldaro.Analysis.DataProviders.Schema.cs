// Stand-in for the schema upgrade data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Schema
{
    public interface ISchemaUpgrader { }
    public class SchemaUpgrader : ISchemaUpgrader
    {
        public SchemaUpgrader(Zaldaro.Model.JobKeys.IJobTypeKey jobTypeKey) => JobTypeKey = jobTypeKey;

        public Zaldaro.Model.JobKeys.IJobTypeKey JobTypeKey { get; }
    }
}
