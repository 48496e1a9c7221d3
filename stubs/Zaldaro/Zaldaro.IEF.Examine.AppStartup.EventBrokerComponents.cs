// Stand-in for Zaldaro.IEF.Examine.AppStartup.EventBrokerComponents: src/ imports this namespace but uses none of its types.
namespace Zaldaro.IEF.Examine.AppStartup.EventBrokerComponents
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
