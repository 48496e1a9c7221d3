// Stand-in for the Copilot (Goose) view models: only the members the program uses.
namespace Zaldaro.Copilot.ViewModels
{
    public class CopilotDialogViewModel : Zaldaro.Controls.ViewModels.Dialogs.IDialogViewModel
    {
        public CopilotDialogViewModel(System.Collections.Generic.IEnumerable<Zaldaro.Copilot.ViewModels.Common.ICopilotTab> tabs, System.Type defaultTab, Zaldaro.Rey.Client.Wrapper.IReyAndEdinClient client)
        {
            Tabs = tabs;
            DefaultTab = defaultTab;
        }

        public System.Collections.Generic.IEnumerable<Zaldaro.Copilot.ViewModels.Common.ICopilotTab> Tabs { get; }
        public System.Type DefaultTab { get; }
    }

    public interface ICopilotOptionsCommand { }
}
