// Stand-in for the file hashing SQLite repositories: only the members the program uses.
namespace Zaldaro.FileHashing.Data.Sql
{
    public class HashSetRepositoryConnectionProvider : Zaldaro.FileHashing.Data.IHashSetRepositoryConnectionProvider
    {
        public System.Data.SQLite.SQLiteConnection Connection => null;
    }
    public class HashsetRepository : Zaldaro.FileHashing.Data.IHashsetRepository { }
    public class HashsetFileRepository : Zaldaro.FileHashing.Data.IHashsetFileRepository { }
    public class KnownGoodFileHashItemRepository : Zaldaro.FileHashing.Data.IKnownGoodFileHashItemRepository { }
}
