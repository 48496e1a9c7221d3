// Stand-in for the file hashing model: only the members the program uses.
namespace Zaldaro.FileHashing.Model
{
    public interface IHashsetFactory { }
    public class HashsetFactory : IHashsetFactory { }
    public interface IHashSetFileFactory { }
    public class HashSetFileFactory : IHashSetFileFactory { }
    public interface IHashItemFactory { }
    public class HashItemFactory : IHashItemFactory { }
}
