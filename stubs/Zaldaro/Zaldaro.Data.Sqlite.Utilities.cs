// Stand-in for the Zaldaro.Data.Sqlite.Utilities library: reads the schema version of an SQLite file.
using System;
using System.Data.SQLite;

namespace Zaldaro.Data.Sqlite.Utilities
{
    public interface ISqliteSchemaInspectorFactory
    {
        ISqliteSchemaInspector Create(string databasePath);
    }

    public interface ISqliteSchemaInspector : IDisposable
    {
        /// <summary>The database's user_version; throws SQLiteException when the file is no SQLite database.</summary>
        long GetSchemaVersion();
    }

    public class SqliteSchemaInspectorFactory : ISqliteSchemaInspectorFactory
    {
        public ISqliteSchemaInspector Create(string databasePath) => new SqliteSchemaInspector(databasePath);
    }

    public class SqliteSchemaInspector : ISqliteSchemaInspector
    {
        private readonly SQLiteConnection _connection;

        public SqliteSchemaInspector(string databasePath)
        {
            var builder = new SQLiteConnectionStringBuilder { DataSource = databasePath, ReadOnly = true };
            _connection = new SQLiteConnection(builder.ToString());
        }

        public long GetSchemaVersion()
        {
            if (_connection.State != System.Data.ConnectionState.Open)
                _connection.Open();
            using (var command = new SQLiteCommand("PRAGMA user_version", _connection))
                return Convert.ToInt64(command.ExecuteScalar());
        }

        public void Dispose() => _connection.Dispose();
    }
}
