// Stand-in for the file hashing managers: only the members the program uses.
namespace Zaldaro.FileHashing.Manager
{
    public interface IFileHashListDbManager { }
    public class FileHashListDbManager : IFileHashListDbManager { }
}
