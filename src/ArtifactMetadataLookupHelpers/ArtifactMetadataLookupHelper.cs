/*
 * Keeps a map from artifact descriptor id to icon, built from the loader's analyzers and
 * artifacts. The map is built at construction and rebuilt whenever the loader raises
 * ArtifactsReloaded. Each rebuild replaces the whole map in a single assignment, so a lookup sees
 * either the old map or the new one. Icon lookups return null when there is no map yet or the id
 * is absent. Dispose detaches the reload handler.
 */
using Zaldaro.Artifacts.Api.Analyzers;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Artifacts.Api.Loader.Helpers;
using Zaldaro.Artifacts.Api.Metadata.Ids;
using Zaldaro.ViewModels.Helpers;
using System;
using System.Collections.Generic;

namespace Zaldaro.IEF.Examine.ArtifactMetadataLookupHelpers
{
    public sealed class ArtifactMetadataLookupHelper : IDisposable, IArtifactMetadataLookupHelper
    {
        private readonly IArtifactGroupMap _artifactGroupMap;
        private readonly IDynamicArtifactLoader _artifactLoader;
        /// <summary>
        /// Stays null until the loader first has content. Once published, a map is replaced
        /// wholesale and never modified.
        /// </summary>
        private IDictionary<ArtifactDescriptorId, System.Drawing.Image> _artifactIconMapping;
        private static readonly ArtifactDescriptorId _customArtifactId = ArtifactDescriptorId.FromGuid(new Guid("2A984F2213414D208CED598E77B94119"));

        private static readonly ArtifactDescriptorId CustomFileTypeArtifactId = ArtifactDescriptorId.FromGuid(Artifacts.Api.Helpers.DeterministicGuidFactory.Create("CustomFileArtifact"));

        public ArtifactMetadataLookupHelper(IDynamicArtifactLoader artifactLoader,
                                            IArtifactGroupMap artifactGroupMap)
        {
            _artifactGroupMap = artifactGroupMap;
            _artifactLoader = artifactLoader;
            _artifactLoader.ArtifactsReloaded += RefreshArtifacts;
            RefreshArtifacts();
        }

        public IArtifactGroupMap ArtifactGroupMap { get { return _artifactGroupMap; } }

        public void Dispose()
        {
            // After this, reloads by the loader no longer rebuild this instance's map.
            _artifactLoader.ArtifactsReloaded -= RefreshArtifacts;
        }

        public System.Drawing.Image GetIcon(Guid artifactVersion)
        {
            if (_artifactIconMapping == null)
            {
                return null;
            }

            var id = ArtifactDescriptorId.FromGuid(artifactVersion);

            System.Drawing.Image image;
            // On a miss, TryGetValue leaves image null, so an unknown id yields null.
            _artifactIconMapping.TryGetValue(id, out image);
            return image;
        }

        /// <summary>
        /// The icon of an artifact version, looked up by its id as above.
        /// </summary>
        public System.Drawing.Image GetIcon(Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactDefinitionVersion artifactVersion, Artifacts.Api.Metadata.IArtifactGroup artifactGroup)
        {
            // Only the version's Id is used; the artifactGroup argument does not affect the
            // result.
            return GetIcon(artifactVersion.Id);
        }

        private void RefreshArtifacts()
        {
            var artifactIconMapping = new Dictionary<ArtifactDescriptorId, System.Drawing.Image>();

            // With no loader content, the method returns before assigning. The previous map stays
            // in place, or null on the first run, and the new empty dictionary is dropped.
            if (_artifactLoader.Loader == null)
            {
                return;
            }

            foreach (IAnalyzer analyzer in _artifactLoader.Loader.AllAnalyzers)
            {
                // Analyzers are added before artifacts, so when an analyzer and an artifact share
                // a descriptor id the analyzer's icon is kept. Any later duplicate is skipped
                // rather than making Add throw.
                if (!artifactIconMapping.ContainsKey(analyzer.Descriptor.ArtifactDescriptorId))
                {
                    var icon = ArtifactIconHelpers.GetIcon(analyzer);
                    artifactIconMapping.Add(analyzer.Descriptor.ArtifactDescriptorId, icon);
                }
            }

            foreach (var artifact in _artifactLoader.Loader.AllArtifacts)
            {
                if (!artifactIconMapping.ContainsKey(artifact.Descriptor.ArtifactDescriptorId))
                {
                    var icon = ArtifactIconHelpers.GetIcon(artifact);
                    artifactIconMapping.Add(artifact.Descriptor.ArtifactDescriptorId, icon);
                }
            }

            _artifactIconMapping = artifactIconMapping;
        }
    }
}
