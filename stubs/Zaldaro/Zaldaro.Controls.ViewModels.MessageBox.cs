// Stand-in for the Zaldaro.Controls message box view model.
namespace Zaldaro.Controls.ViewModels.MessageBox
{
    public class MessageBoxViewModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public double Width { get; set; }
    }

    public interface IMessageBoxWithResultViewModel
    {
    }

    public class MessageBoxWithResultViewModel : IMessageBoxWithResultViewModel
    {
    }
}
