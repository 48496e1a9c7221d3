// Stand-in for the Oslo integration view models: only the members the program uses.
namespace Zaldaro.ViewModels.Integrations.Oslo
{
    public class OsloConnectionDetails : Zaldaro.Integrations.Api.IOsloConnectionDetails { }
    public class OsloIntegration : Zaldaro.Integrations.Api.IOsloIntegration, Zaldaro.Integrations.Api.IProductIntegration { }
}
