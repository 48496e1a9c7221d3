/*
 * Contract with one method that merges resources from the file named by its string argument.
 */
namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public interface IThemeMerger
    {
        void MergeResources(string resourceFile);
    }
}
