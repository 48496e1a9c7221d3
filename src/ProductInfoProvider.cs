/*
 * Static accessors for the localized product name and the executing assembly's version and name,
 * read again on each access.
 */
using Zaldaro.Localization;
using System.Reflection;

namespace Zaldaro.IEF.Examine
{
    public class ProductInfoProvider
    {
        public static string ProductName => ExamineStrings.Global_Title_ProductName;

        public static string ProductVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string AssemblyName => Assembly.GetExecutingAssembly().GetName().Name;
    }
}
