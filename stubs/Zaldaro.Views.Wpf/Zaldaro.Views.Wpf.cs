// Stand-in for the Zaldaro.Views.Wpf library: the main layout view that MainWindow.xaml hosts, an empty panel here.
using System.Windows.Controls;

namespace Zaldaro.Views.Wpf
{
    public class MainLayoutView : UserControl
    {
    }
}
