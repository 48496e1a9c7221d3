// Stand-in for the Thorn integration view models: only the members the program uses.
namespace Zaldaro.Integrations.Thorn.ViewModels
{
    public class ThornProductIntegrationContentViewModel { }
    public class ThornProductIntegration : Zaldaro.Integrations.Api.IProductIntegration { }
}
