// Stand-in for Zaldaro.ViewModels.ViewState.FileSystem: the file system column view state.
using Zaldaro.Data;
using Zaldaro.ViewModels.ViewState;

namespace Zaldaro.ViewModels.ViewState.FileSystem
{
    public class FileSystemColumnViewStateManager : IColumnViewStateManager<ISourceDataContext>
    {
        public void Initialize()
        {
        }
    }
}
