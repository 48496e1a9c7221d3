/*
 * Registers the card-related services of the examine view in Autofac, each as one shared instance
 * per container. Load first adds the preview-card conversion services and the data helpers. It
 * then adds the popup, locate-source and media-category services, and finally a hex text selection
 * exporter that is exposed only as a message bus client. The media category event service is built
 * by a lambda from the artifact thumbnail view option, and the exporter and the highlighter
 * factory get constructor arguments picked by key.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.ModifiedPreviewContent;
using Zaldaro.Controls.Wpf.Extensions;
using Zaldaro.DocumentConversion;
using Zaldaro.DocumentConversion.DtSearch;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Lazy;
using Zaldaro.Utilities.Locator;
using Zaldaro.ViewModels.Cards;
using Zaldaro.ViewModels.Cards.CardControls;
using Zaldaro.ViewModels.Cards.DataTypeDetectors;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.Interfaces;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards.MediaCategory;
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewState;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    internal class CardModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            LoadPreviewCard(builder);
            LoadDataHelpers(builder);

            builder.RegisterType<LocateSourceCardProvider>().As<ILocateSourceCardProvider>().SingleInstance();
            builder.RegisterType<CardPopupViewModelFactory>().As<ICardPopupViewModelFactory>().SingleInstance();
            builder.RegisterType<MediaCategoryEventServiceFactory>().As<IMediaCategoryEventServiceFactory>().SingleInstance();

            // Runs once, on first resolution, because of SingleInstance. If no view option is an
            // ArtifactThumbnailViewModel, FirstOrDefault yields null. The as cast also yields null
            // when the found option does not implement IViewportItems, so Create can receive null.
            builder.Register(c =>
            {
                var viewOptions = c.Resolve<IEnumerable<IViewOption>>().ToList();
                var artifactThumbnailViewModel = viewOptions.FirstOrDefault(x => x is ArtifactThumbnailViewModel);

                var factory = c.Resolve<IMediaCategoryEventServiceFactory>();
                return factory.Create(artifactThumbnailViewModel as IViewportItems);
            }).As<IMediaCategoryEventService>().SingleInstance();

            // Constructor parameters are matched by exact type: the IInteractionEventBroker one
            // receives the broker keyed SwitchToArtifact, the IFilterBarViewModel one gets the
            // artifact explorer's filter bar, and any others resolve normally. Because only
            // IMessageBusClient is exposed, the exporter is reached through the message bus client
            // collection, not by its own type.
            builder.RegisterType<HexTextSelectionExporter>()
                   .As<IMessageBusClient>()
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IInteractionEventBroker),
                                  (pi, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IFilterBarViewModel),
                                  (pi, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();
        }

        private void LoadPreviewCard(ContainerBuilder builder)
        {
            builder.RegisterType<PreviewContentConverter>().As<IPreviewContentConverter>().SingleInstance();
            // The parameter declared as IHighlighterProvider receives the
            // IMutableHighlighterProvider keyed for the artifact explorer, so this factory shares
            // that keyed instance rather than any unkeyed highlighter provider registration.
            builder.RegisterType<HighlighterPreviewContentConverterFactory>()
                   .As<IPreviewContentConverterFactory>()
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IHighlighterProvider),
                                  (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact)).SingleInstance();
            builder.RegisterType<PreviewContentModifierFactory>().As<IPreviewContentModifierFactory>().SingleInstance();
            builder.RegisterType<PreviewCardInitialState>().As<IPreviewCardInitialState>().SingleInstance();
        }

        private void LoadDataHelpers(ContainerBuilder builder)
        {
            builder.RegisterType<PdfDataDetector>().As<IPdfDataDetector>().SingleInstance();
            builder.RegisterType<HexDecoder>().As<IHexDecoder>().SingleInstance();
            builder.RegisterType<Be.Windows.Forms.ByteProviderFactory>().As<Be.Windows.Forms.IByteProviderFactory>().SingleInstance();
            builder.RegisterType<SqliteDatabaseService>().As<ISqliteDatabaseService>().SingleInstance();
            builder.RegisterType<LevelDbService>().As<ILevelDbService>().SingleInstance();
        }
    }
}
