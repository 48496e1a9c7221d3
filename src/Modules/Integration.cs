/*
 * Lists optional integrations, each mapped to a configuration key by its attribute.
 */
using Zaldaro.Application.Modules.ConfigurationManagement;

namespace Zaldaro.IEF.Examine.Modules;

public enum Integration
{
    [Configuration("copilot.enable")]
    Copilot
}
