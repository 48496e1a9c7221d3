/*
 * Registers the user-interface services for highlighting, filter-to-highlighter translation and
 * loading indicators with the Autofac container. Highlighter providers and cached translators are
 * registered once per enum value, each as its own keyed singleton, so a consumer asks for a
 * specific instance by key instead of sharing one. Every other service here is a single unkeyed
 * singleton.
 */
using System.Collections.Generic;
using Autofac;
using Zaldaro.Manager;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Explorers.RegistryViewer;
using Zaldaro.ViewModels.FilterBar.FilterOption;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.LoadingSpinner;
using Zaldaro.ViewModels.Processors;
using Zaldaro.ViewProviders;
using Zaldaro.ViewProviders.Configuration;

namespace Zaldaro.IEF.Examine.Modules
{

    class UiModule : Module
    {
        /// <summary>
        /// Keys for the per-explorer highlighter providers; each value maps to its own registration
        /// at the top of Load, so a value added here without a matching registration cannot be
        /// resolved by that key.
        /// </summary>
        public enum HighlighterExplorer
        {
            Artifact,
            FileSystem,
            Relationships,
            RelationshipsRow,
            Registry,
            Timeline
        }

        /// <summary>
        /// Keys for the cached translators; as with HighlighterExplorer, each value needs its own
        /// registration line in Load.
        /// </summary>
        public enum HighlighterTranslator
        {
            Artifact,
            ArtifactSource,
            FileSystem,
            FileSystemSource,
            Timeline,
            TimelineSource
        }
        protected override void Load(ContainerBuilder builder)
        {
            // Each RegisterType call is a separate Autofac component, so SingleInstance yields six
            // distinct HighlighterProvider objects, one per key: resolving
            // HighlighterExplorer.Timeline twice returns the same object, but a different one from
            // HighlighterExplorer.Registry.
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.Artifact).SingleInstance();
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.FileSystem).SingleInstance();
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.Relationships).SingleInstance();
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.RelationshipsRow).SingleInstance();
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.Registry).SingleInstance();
            builder.RegisterType<HighlighterProvider>().Keyed<IMutableHighlighterProvider>(HighlighterExplorer.Timeline).SingleInstance();
            builder.RegisterType<HighlighterFactory>().As<IHighlighterFactory>().SingleInstance();
            builder.RegisterType<HighlighterResetter>().As<IHighlighterResetter>().SingleInstance();

            // The plain translator is registered unkeyed under the generic translator interface,
            // while the cached translators below use a different interface and are reachable only
            // by their HighlighterTranslator keys, one singleton per key.
            builder.RegisterType<FilterOptionToHighlighterTranslator>().As<IHighlighterTranslator<IReadOnlyCollection<IFilterOption>>>().SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.Artifact).SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.ArtifactSource).SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.FileSystem).SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.FileSystemSource).SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.Timeline).SingleInstance();
            builder.RegisterType<CachedFilterOptionToHighlighterTranslator>().Keyed<IFilterOptionToHighlighterTranslator>(HighlighterTranslator.TimelineSource).SingleInstance();

            builder.RegisterType<LoadingSpinnerViewModelFactory>().As<ILoadingSpinnerViewModelFactory>().SingleInstance();
            builder.RegisterType<LoadingOverlayViewModel>().As<ILoadingOverlayViewModel>().SingleInstance();

            builder.RegisterType<HtmlHighlighterFactory>().As<IHtmlHighlighterFactory>().SingleInstance();
        }
    }
}
