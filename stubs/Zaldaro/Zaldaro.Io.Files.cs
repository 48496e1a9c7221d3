// Stand-in for the Zaldaro.Io.Files library: file system access on the real file system.
using System.Collections.Generic;
using System.IO;

namespace Zaldaro.Io.Files
{
    public interface IFileManager
    {
        bool DirectoryExists(string path);
        bool FileExists(string path);
        IEnumerable<string> GetDirectories(string path);
        IEnumerable<string> GetFiles(string path);
    }

    public class FileManager : IFileManager
    {
        public bool DirectoryExists(string path) => Directory.Exists(path);

        public bool FileExists(string path) => File.Exists(path);

        public IEnumerable<string> GetDirectories(string path) => Directory.GetDirectories(path);

        public IEnumerable<string> GetFiles(string path) => Directory.GetFiles(path);
    }

    public interface IEnvironment
    {
        string GetEnvironmentVariable(string name);
        string GetFolderPath(System.Environment.SpecialFolder folder);
    }

    public class EnvironmentWrapper : IEnvironment
    {
        public string GetEnvironmentVariable(string name) => System.Environment.GetEnvironmentVariable(name);
        public string GetFolderPath(System.Environment.SpecialFolder folder) => System.Environment.GetFolderPath(folder);
    }
}
