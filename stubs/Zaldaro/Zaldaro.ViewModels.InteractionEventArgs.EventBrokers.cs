// Stand-in for Zaldaro.ViewModels.InteractionEventArgs.EventBrokers: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.InteractionEventArgs.EventBrokers
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
