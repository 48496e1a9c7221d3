// Stand-in for the case opening controls: only the members the program uses.
namespace Zaldaro.Controls.Wpf.CaseOpening
{
    public interface ISchemaUpgradeProgressReporter { }
    public class SchemaUpgradeProgressReporter : ISchemaUpgradeProgressReporter { }
}
