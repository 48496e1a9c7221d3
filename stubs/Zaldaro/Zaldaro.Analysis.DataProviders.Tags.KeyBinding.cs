// Stand-in for Zaldaro.Analysis.DataProviders.Tags.KeyBinding (the default tag shortcuts, kept as given): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.Tags.KeyBinding
{
    public interface IDefaultTagShortcutKeyBinding
    {
    }

    public class DefaultTagShortcutKeyBinding : IDefaultTagShortcutKeyBinding
    {
        public DefaultTagShortcutKeyBinding(string tagName, string description, System.Drawing.Color color, global::Zaldaro.ViewModels.KeyBindings.ShortcutKeyBinding shortcut)
        {
            TagName = tagName;
            Description = description;
            Color = color;
            Shortcut = shortcut;
        }

        public string TagName { get; }
        public string Description { get; }
        public System.Drawing.Color Color { get; }
        public global::Zaldaro.ViewModels.KeyBindings.ShortcutKeyBinding Shortcut { get; }
    }
}
