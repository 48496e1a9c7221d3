// Stand-in for the Zaldaro exception utilities: the formatter handed to the analytics factory.
namespace Zaldaro.Utilities.Exceptions
{
    public class ExceptionStringFormatter
    {
    }
}
