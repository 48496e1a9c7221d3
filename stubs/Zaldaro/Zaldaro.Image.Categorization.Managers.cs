// Stand-in for the hash database location: only the members the program uses.
namespace Zaldaro.Image.Categorization.Managers
{
    public static class HashDatabaseLocationManager
    {
        public static string DefaultDatabasePath =>
            System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Zaldaro", "HashSets.db");
    }
}
