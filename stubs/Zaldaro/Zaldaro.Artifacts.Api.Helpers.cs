// Stand-in for Zaldaro.Artifacts.Api.Helpers: the artifact API's helpers: name-based GUIDs.
namespace Zaldaro.Artifacts.Api.Helpers
{
    public static class DeterministicGuidFactory
    {
        /// <summary>The same name always gives the same GUID (an MD5 of its UTF-8 bytes).</summary>
        public static System.Guid Create(string name)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return new System.Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(name)));
        }
    }
}
