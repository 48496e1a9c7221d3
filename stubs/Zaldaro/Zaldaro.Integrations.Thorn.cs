// Stand-in for the Thorn integration: only the members the program uses.
namespace Zaldaro.Integrations.Thorn
{
    public interface IThornController
    {
        void CheckAndUpdateModel(string modelPath);
    }
    public class ThornController : IThornController
    {
        public void CheckAndUpdateModel(string modelPath) { }
    }
}
