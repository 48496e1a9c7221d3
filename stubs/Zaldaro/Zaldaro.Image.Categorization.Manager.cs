// Stand-in for the image categorization managers: only the members the program uses.
namespace Zaldaro.Image.Categorization.Manager
{
    public interface IHashListDbManagerConfiguration { }
    public class HashListDbManagerConfiguration : IHashListDbManagerConfiguration
    {
        public HashListDbManagerConfiguration(string databasePath) => DatabasePath = databasePath;

        public string DatabasePath { get; }
    }
    public interface IHashListDbManager { }
    public class HashListDbManager : IHashListDbManager { }

    public class HashListDbManagerFactory : IHashListDbManagerFactory
    {
    }

    public interface IHashListDbManagerFactory
    {
    }
}
