using System;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Artifacts.Api.Metadata;

namespace Zaldaro.ViewModels.Helpers
{
    /// <summary>
    /// The artifact groups and the icon of each artifact descriptor.
    /// </summary>
    public interface IArtifactMetadataLookupHelper
    {
        IArtifactGroupMap ArtifactGroupMap { get; }

        System.Drawing.Image GetIcon(Guid artifactVersion);

        System.Drawing.Image GetIcon(Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactDefinitionVersion artifactVersion, IArtifactGroup artifactGroup);
    }
}
