// Stand-in for EO.Pdf (HTML to PDF conversion), which is not served: only what src/ calls.
using System.Collections.Generic;

namespace EO.Pdf
{
    public static class Runtime
    {
        /// <summary>The licence keys handed in; the stand-in checks none of them.</summary>
        public static List<string> Licenses { get; } = new List<string>();

        public static void AddLicense(string license)
        {
            Licenses.Add(license);
        }
    }
}
