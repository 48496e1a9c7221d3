// Stand-in for the settings store API (named values of the global data store): only the members the program uses.
namespace Zaldaro.ApplicationSettings.Api
{
    public interface IGlobalDataStore : System.IDisposable
    {
        IApplicationSettingStore ApplicationSetting { get; }
    }
    public interface IApplicationSettingStore
    {
        IApplicationSettingValue GetValue(string name);
        /// <summary>Stores the value under the name; null removes it.</summary>
        void SetValue(string name, string value);
    }
    public interface IApplicationSettingValue
    {
        string Value { get; }
    }

    /// <summary>Named values kept in a text file, one "name TAB escaped value" a line; each change is written at once.</summary>
    public class GlobalDataStore : IGlobalDataStore, IApplicationSettingStore
    {
        private readonly string _file;

        public GlobalDataStore(string file) => _file = file;

        public IApplicationSettingStore ApplicationSetting => this;

        public IApplicationSettingValue GetValue(string name) =>
            Read().TryGetValue(name, out var value) ? new SettingValue(value) : null;

        public void SetValue(string name, string value)
        {
            lock (typeof(GlobalDataStore))
            {
                var values = Read();
                if (value == null)
                    values.Remove(name);
                else
                    values[name] = value;
                System.IO.File.WriteAllLines(_file, System.Linq.Enumerable.Select(values, kv => kv.Key + "\t" + System.Uri.EscapeDataString(kv.Value)));
            }
        }

        public void Dispose() { }

        private System.Collections.Generic.Dictionary<string, string> Read()
        {
            var values = new System.Collections.Generic.Dictionary<string, string>();
            if (System.IO.File.Exists(_file))
                foreach (var line in System.IO.File.ReadAllLines(_file))
                {
                    var parts = line.Split(new[] { '\t' }, 2);
                    if (parts.Length == 2)
                        values[parts[0]] = System.Uri.UnescapeDataString(parts[1]);
                }
            return values;
        }

        private sealed class SettingValue : IApplicationSettingValue
        {
            public SettingValue(string value) => Value = value;
            public string Value { get; }
        }
    }
}
