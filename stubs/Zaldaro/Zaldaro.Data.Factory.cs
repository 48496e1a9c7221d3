// Stand-in for Zaldaro.Data.Factory (the data store factories and NCF revisions): only the members src/ uses.
namespace Zaldaro.Data.Factory
{
    public enum NcfRevisions
    {
        Initial,
    }

    public class DataStoreFactory : IDataStoreFactory
    {
        public DataStoreFactory(Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.ITypeIdFactory typeIdFactory)
        {
        }

        public DataStoreFactory(Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.ITypeIdFactory typeIdFactory, NcfRevisions revision)
        {
        }
    }

    public class DataStoreConfigurationFactory : IDataStoreConfigurationFactory
    {
    }
}
