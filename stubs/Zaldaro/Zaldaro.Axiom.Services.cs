// Stand-in for Zaldaro.Axiom.Services: the AXIOM help documentation service; no documentation is installed, so it finds none.
namespace Zaldaro.Axiom.Services
{
    public interface IHelpDocumentationService
    {
        string GetArtifactsReferenceGuidePath();
        string GetDocumentationPath();
        string GetDocumentationPath(string helpPage, bool enCulture);
        System.Uri GetHelpTopicUri(string helpPage, string pageAnchor, string fallbackOnlineArticle);
        System.Uri GetHelpTopicUri(string helpPage, string pageAnchor, string folderName, string fallbackOnlineArticle);
        System.Uri GetUserGuideUri(string helpPage, string pageAnchor, string fallbackOnlineArticle);
        System.Uri GetSoftwareDownloadsLink();
    }

    public class HelpDocumentationService : IHelpDocumentationService
    {
        public string GetArtifactsReferenceGuidePath() => null;
        public string GetDocumentationPath() => null;
        public string GetDocumentationPath(string helpPage, bool enCulture) => null;
        public System.Uri GetHelpTopicUri(string helpPage, string pageAnchor, string fallbackOnlineArticle) => null;
        public System.Uri GetHelpTopicUri(string helpPage, string pageAnchor, string folderName, string fallbackOnlineArticle) => null;
        public System.Uri GetUserGuideUri(string helpPage, string pageAnchor, string fallbackOnlineArticle) => null;
        public System.Uri GetSoftwareDownloadsLink() => null;
    }
}
