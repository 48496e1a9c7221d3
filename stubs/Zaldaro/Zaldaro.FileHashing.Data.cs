// Stand-in for the file hashing repositories: only the members the program uses.
namespace Zaldaro.FileHashing.Data
{
    public interface IHashSetRepositoryConnectionProvider
    {
        System.Data.SQLite.SQLiteConnection Connection { get; }
    }
    public interface IHashsetRepository { }
    public interface IHashsetFileRepository { }
    public interface IKnownGoodFileHashItemRepository { }
}
