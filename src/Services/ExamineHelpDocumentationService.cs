/*
 * Provides help and user guide locations, preferring documentation installed beside a portable
 * case and otherwise delegating to an inner help documentation service. Only GetDocumentationPath
 * and GetUserGuideUri add logic of their own. When the tracker reports a portable case, they build
 * paths under a documentation folder next to the application base directory, try the current
 * culture first and then English. If neither file exists, they fall back to the inner service.
 * Every other member forwards its arguments to the inner service unchanged.
 */
using System;
using System.Globalization;
using System.IO;
using Zaldaro.Axiom.Services;
using Zaldaro.Contracts;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Io.Files;

namespace Zaldaro.IEF.Examine.Services
{
    internal sealed class ExamineHelpDocumentationService : IHelpDocumentationService
    {
        /// <summary>
        /// {0} is the documentation folder and {1} a culture name that appears twice. For example,
        /// folder docs and culture fr-FR give
        /// docs/portable-case/help-portable-case-fr-FR/Content/fr-FR/axiom.
        /// </summary>
        private const string PORTABLE_CASE_LOCAL_AXIOM_USER_GUIDE_PATH = "{0}/portable-case/help-portable-case-{1}/Content/{1}/axiom";
        private const string PortableCaseUserGuideIndexFile = "{0}/portable-case/help-portable-case-{1}/index.htm";
        private const string ExamineStandaloneUserGuideIndexFile = "{0}/examine/help-examine-{1}/index.htm";
        /// <summary>
        /// Put in front of a local path whose separators have been turned into forward slashes, to
        /// form a file URI.
        /// </summary>
        private const string FILE_PROTOCOL = "file:///";
        private const string ENGLISH_CULTURE = "en-us";

        private readonly IFileManager _fileManager;
        private readonly IHelpDocumentationService _axiomHelpDocumentationService;
        private readonly ILicenseManager _licenseManager;
        private readonly IPortableCaseTracker _portableCaseTracker;

        public ExamineHelpDocumentationService(
            IFileManager fileManager,
            IHelpDocumentationService axiomHelpDocumentationService,
            ILicenseManager licenseManager,
            IPortableCaseTracker portableCaseTracker)
        {
            Contract.RequireNotNull(fileManager, nameof(fileManager));
            Contract.RequireNotNull(axiomHelpDocumentationService, nameof(axiomHelpDocumentationService));
            Contract.RequireNotNull(licenseManager, nameof(licenseManager));
            Contract.RequireNotNull(portableCaseTracker, nameof(portableCaseTracker));

            _fileManager = fileManager;
            _axiomHelpDocumentationService = axiomHelpDocumentationService;
            _licenseManager = licenseManager;
            _portableCaseTracker = portableCaseTracker;
        }


        public string GetArtifactsReferenceGuidePath()
        {
            return _axiomHelpDocumentationService.GetArtifactsReferenceGuidePath();
        }

        public string GetDocumentationPath()
        {
            // Starts empty so that, outside a portable case, the check below hands the request
            // straight to the inner service.
            var axiomDocumentationIndexFile = string.Empty;

            if (_portableCaseTracker.IsPortableCase)
            {
                var documentationFolderPath = GetDocumentationFolderPath();
                var currentCultureName = GetCurrentCultureName();

                //as user manual is not localised (yet) we default to the standard portable case user manual, which is provided in English 
                //only. We can then remove the default back to the portable case user manual if we see the standard portable case user manual
                //does get localised.
                axiomDocumentationIndexFile = string.Format(PortableCaseUserGuideIndexFile, documentationFolderPath, currentCultureName);
                if (!_fileManager.FileExists(axiomDocumentationIndexFile))
                {
                    // The English path is not checked for existence here; the test below does that
                    // for both cases.
                    axiomDocumentationIndexFile = string.Format(PortableCaseUserGuideIndexFile, documentationFolderPath, ENGLISH_CULTURE);
                }
            }

            // For a portable case with culture fr-FR: if the fr-FR index is missing and the en-us
            // index exists, the en-us path is returned. If neither exists, the inner service's
            // path is returned instead.
            if (string.IsNullOrWhiteSpace(axiomDocumentationIndexFile) || !_fileManager.FileExists(axiomDocumentationIndexFile))
            {
                axiomDocumentationIndexFile = _axiomHelpDocumentationService.GetDocumentationPath();
            }

            return axiomDocumentationIndexFile;
        }


        public string GetDocumentationPath(string helpPage, bool enCulture)
        {
            return _axiomHelpDocumentationService.GetDocumentationPath(helpPage, enCulture);
        }


        public Uri GetHelpTopicUri(string helpPage, string pageAnchor, string fallbackOnlineArticle)
        {
            return _axiomHelpDocumentationService.GetHelpTopicUri(helpPage, pageAnchor, fallbackOnlineArticle);
        }


        public Uri GetHelpTopicUri(string helpPage, string pageAnchor, string folderName, string fallbackOnlineArticle)
        {
            return _axiomHelpDocumentationService.GetHelpTopicUri(helpPage, pageAnchor, folderName, fallbackOnlineArticle);
        }


        public Uri GetUserGuideUri(string helpPage, string pageAnchor, string fallbackOnlineArticle)
        {
            if (_portableCaseTracker.IsPortableCase)
            {
                var documentationFolderPath = GetDocumentationFolderPath();
                var currentCultureName = GetCurrentCultureName();

                var userGuidePath = string.Format(PORTABLE_CASE_LOCAL_AXIOM_USER_GUIDE_PATH, documentationFolderPath, currentCultureName);
                var userGuideFallbackPath = string.Format(PORTABLE_CASE_LOCAL_AXIOM_USER_GUIDE_PATH, documentationFolderPath, ENGLISH_CULTURE);

                // Only helpPage shapes the local path; pageAnchor and fallbackOnlineArticle are
                // used only when the call falls through to the inner service.
                var localFilePath = Path.Combine(userGuidePath, helpPage);
                var localFileFallbackPath = Path.Combine(userGuideFallbackPath, helpPage);

                if (_fileManager.FileExists(localFilePath))
                {
                    return new Uri(FILE_PROTOCOL + localFilePath.Replace(Path.DirectorySeparatorChar, '/'));
                }

                else if (_fileManager.FileExists(localFileFallbackPath))
                {
                    return new Uri(FILE_PROTOCOL + localFileFallbackPath.Replace(Path.DirectorySeparatorChar, '/'));
                }

                else
                {
                    // No local page exists in either the current culture or English, so the inner
                    // service resolves the page the same way it does outside a portable case.
                    return _axiomHelpDocumentationService.GetUserGuideUri(helpPage, pageAnchor, fallbackOnlineArticle);
                }
            }

            return _axiomHelpDocumentationService.GetUserGuideUri(helpPage, pageAnchor, fallbackOnlineArticle);
        }


        public Uri GetSoftwareDownloadsLink()
        {
            return _axiomHelpDocumentationService.GetSoftwareDownloadsLink();
        }

        private string GetDocumentationFolderPath()
        {
            // Path.Combine does not collapse the ".." segment. For base C:\App\bin\ the result is
            // C:\App\bin\..\documentation, which names the documentation folder beside bin.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "documentation");
        }

        private string GetCurrentCultureName()
        {
            // A culture name such as fr-FR is returned unchanged and used directly as a
            // folder-name segment in the templates above.
            var cultureName = CultureInfo.CurrentCulture.Name;
            //our Russian user guide is just "ru" because of the way we handle localisation in our doc infrastructure, and overridden language-resources approach
            if (string.Equals(cultureName, "ru-RU", StringComparison.InvariantCultureIgnoreCase))
            {
                // The comparison ignores case, so ru-ru maps to "ru" as well. Other Russian
                // culture names, such as ru-UA, pass through unchanged.
                return "ru";
            }
            return cultureName;
        }
    }
}
