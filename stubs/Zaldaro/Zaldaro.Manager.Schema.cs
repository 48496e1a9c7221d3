// Stand-in for the Zaldaro.Manager.Schema library: checks the schema of a case's Case.mfdb.
using System;
using System.Data.SQLite;
using System.IO;
using Zaldaro.Data.Sqlite.Utilities;

namespace Zaldaro.Manager.Schema
{
    public enum SchemaValidationStatus
    {
        Ok,
        NotPreviouslyOpenedWithExamine,
        SchemaTooOld,
        SchemaTooNew,
        FailedToValidateSchema,
        CaseNotFound,
        SqliteError
    }

    public interface ISchemaValidator
    {
        SchemaValidationStatus GetSchemaValidationStatus(string casePath);
    }

    /// <summary>
    /// The case database keeps the examine schema version in user_version; 0 means examine never opened it.
    /// </summary>
    public class SchemaValidator : ISchemaValidator
    {
        public const string CaseFileName = "Case.mfdb";
        public const long CurrentSchemaVersion = 3;

        private readonly ISqliteSchemaInspectorFactory _inspectorFactory;

        public SchemaValidator(ISqliteSchemaInspectorFactory inspectorFactory)
        {
            _inspectorFactory = inspectorFactory;
        }

        public SchemaValidationStatus GetSchemaValidationStatus(string casePath)
        {
            var databasePath = Path.Combine(casePath, CaseFileName);
            if (!File.Exists(databasePath))
                return SchemaValidationStatus.CaseNotFound;
            long version;
            try
            {
                using (var inspector = _inspectorFactory.Create(databasePath))
                    version = inspector.GetSchemaVersion();
            }
            catch (SQLiteException)
            {
                return SchemaValidationStatus.SqliteError;
            }
            catch (Exception)
            {
                return SchemaValidationStatus.FailedToValidateSchema;
            }
            if (version == 0)
                return SchemaValidationStatus.NotPreviouslyOpenedWithExamine;
            if (version < CurrentSchemaVersion)
                return SchemaValidationStatus.SchemaTooOld;
            return version > CurrentSchemaVersion ? SchemaValidationStatus.SchemaTooNew : SchemaValidationStatus.Ok;
        }
    }
}
namespace Zaldaro.Manager.Schema
{
    public interface ISchemaUpgradeSettingsFactory { }
    public class SchemaUpgradeSettingsFactory : ISchemaUpgradeSettingsFactory { }

    public interface INcfRevisionManager
    {
    }
}
