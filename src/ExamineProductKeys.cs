namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// Product keys of the third-party libraries the program uses. Left as placeholders here.
    /// </summary>
    internal static class ExamineProductKeys
    {
        public const string EO_PDF_LICENSE_KEY = "<EO_PDF_LICENSE_KEY>";
    }
}
