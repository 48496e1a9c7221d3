// Stand-in for Zaldaro.Jobs.CPSAnalysis.TextParser (the text field parser factory): only the members src/ uses.
namespace Zaldaro.Jobs.CPSAnalysis.TextParser
{
    public class CPSParser : ICPSParser
    {
    }

    public interface ICPSParser
    {
    }

    public interface ITextFieldParserFactory
    {
    }

    public class TextFieldParserFactory : ITextFieldParserFactory
    {
    }
}
