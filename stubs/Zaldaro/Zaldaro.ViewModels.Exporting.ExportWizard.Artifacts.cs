// Stand-in for the export wizard's artifact selection: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.ExportWizard.Artifacts
{
    public interface IArtifactSelectionItemsProvider { }
    public class ArtifactSelectionItemsProvider : IArtifactSelectionItemsProvider { }
}
