// Stand-in for the memory export view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting.Memory
{
    public interface IExportMemoryItemsDialogViewModelFactory { }
    public class ExportMemoryItemsDialogViewModelFactory : IExportMemoryItemsDialogViewModelFactory { }
    public interface IExportMemoryItemsWarningDialogViewModelFactory { }
    public class ExportMemoryItemsWarningDialogViewModelFactory : IExportMemoryItemsWarningDialogViewModelFactory { }
    public interface IExportMemoryItemsCommandFactory { }
    public class ExportMemoryItemsCommandFactory : IExportMemoryItemsCommandFactory { }

    public class ExportMemoryItemsPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>
    {
    }
}
