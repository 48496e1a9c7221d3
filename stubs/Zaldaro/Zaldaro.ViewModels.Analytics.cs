// Stand-in for the analytics view models: only the members the program uses.
namespace Zaldaro.ViewModels.Analytics
{
    public interface IGpuSupportDialogService { }
    public class GpuSupportDialogService : IGpuSupportDialogService { }
    public interface IZaldaroAiFeatureService { }
    public class ZaldaroAiFeatureService : IZaldaroAiFeatureService { }
}
