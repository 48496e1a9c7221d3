// Stand-in for the SQL data helpers: only the members the program uses.
namespace Zaldaro.Data.Sql
{
    public class TypeIdState
    {
        public TypeIdState(string name) { }
    }

    public class NcfRevisionManager : global::Zaldaro.Manager.Schema.INcfRevisionManager
    {
        public NcfRevisionManager(global::Zaldaro.Data.Factory.NcfRevisions revision) { }
    }
}
