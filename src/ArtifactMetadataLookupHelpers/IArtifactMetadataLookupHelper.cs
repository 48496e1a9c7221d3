using System;
using Zaldaro.Artifacts.Api.Loader;

namespace Zaldaro.ViewModels.Helpers
{
    /// <summary>
    /// The artifact groups and the icon of each artifact descriptor.
    /// </summary>
    public interface IArtifactMetadataLookupHelper
    {
        IArtifactGroupMap ArtifactGroupMap { get; }

        System.Drawing.Image GetIcon(Guid artifactVersion);
    }
}
