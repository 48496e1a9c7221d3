/*
 * Builds the version string and the window title: the constructor reads the executing assembly's
 * version once and formats all four parts, and GetWindowTitle joins the localized product name
 * with that version.
 */
using Zaldaro.ApplicationSettings;
using Zaldaro.Data;
using Zaldaro.Localization;
using Zaldaro.ViewModels;
using System.Reflection;

namespace Zaldaro.IEF.Examine
{
    /// <inheritdoc/>
    public class ExamineAssemblyInformationProvider : IExamineAssemblyInformationProvider
    {
        private readonly IApplicationSettings _applicationSettings;

        public ExamineAssemblyInformationProvider(IApplicationSettings applicationSettings)
        {
            _applicationSettings = applicationSettings;

            var version = Assembly.GetExecutingAssembly().GetName().Version;
            Version = $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }

        /// <inheritdoc/>
        public string Version { get; }

        /// <inheritdoc/>
        public string GetWindowTitle()
        {
            string windowTitle = string.Format("{0} v{1}", ExamineStrings.Global_Title_ProductName, Version);
            // A missing setting reads as null and counts as false, so the software-rendering
            // suffix appears only when the setting is explicitly true; FatalExceptionManager
            // writes this key after a rendering crash.
            bool? forceSoftwareRendering = _applicationSettings.Get<bool?>(SettingsKey.ForceSoftwareRendering);

            if (forceSoftwareRendering.HasValue && forceSoftwareRendering.Value)
            {
                windowTitle += " (" + ExamineStrings.Global_Title_SoftwareRendering + ")";
            }

            return windowTitle;
        }
    }
}
