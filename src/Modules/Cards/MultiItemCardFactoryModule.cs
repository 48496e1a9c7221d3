using Autofac;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Axiom.Model.Case.Api.Sources;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.MultiItemCards;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    /// <summary>
    /// Registers all of the card factories that can generate cards without any options or would generate the same set of cards for all options this module offers
    /// </summary>
    public class MultiItemCardFactoryModule : Module
    {
        /// <summary>
        /// Fixed when the module is constructed, so the artifact card set is chosen once per
        /// container build and does not change at runtime.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;

        public MultiItemCardFactoryModule(bool isLawEnforcementFeaturesEnabled)
        {
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
        }

        /// <summary>
        /// These are all of the keys into the Autofac container to retrieve an IMultiItemCardFactory that generates cards based on a type of object
        /// </summary>
        public enum CardFactory
        {
            /// <summary>
            /// Each member keys one array of factories; resolving with a key not registered in Load
            /// throws from Autofac.
            /// </summary>
            ArtifactMeta,
            ChatThreadMeta,
            FileSystemMeta,
            MediaExplorerMeta,
            RegistryMeta
        }

        /// <summary>
        /// Every card set is an array registered as a single instance, so each resolve of a key
        /// returns the same array; the order of factories in each array is the order cards are
        /// produced.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Axiom Cards
            builder.Register(c => _isLawEnforcementFeaturesEnabled
                ? new IMultiItemCardFactory<IScanArtifactRecord>[]
                {
                    c.Resolve<ITagCardFactory>(),
                    c.Resolve<IProfileCardFactory>(),
                    c.Resolve<IMediaCategoryCardFactory>()
                }
                : new IMultiItemCardFactory<IScanArtifactRecord>[]
                {
                    c.Resolve<ITagCardFactory>(),
                    c.Resolve<IProfileCardFactory>(),
                }).Keyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(CardFactory.ArtifactMeta).SingleInstance();

            // The media explorer uses the Media-keyed tag and profile factories rather than the
            // default ones, and always includes the media category card, whatever the law
            // enforcement setting.
            builder.Register(c => new IMultiItemCardFactory<IScanArtifactRecord>[]
            {
                c.ResolveKeyed<ITagCardFactory>(ModuleHelper.Explorer.Media),
                c.ResolveKeyed<IProfileCardFactory>(ModuleHelper.Explorer.Media),
                c.Resolve<IMediaCategoryCardFactory>(),
            }).Keyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(CardFactory.MediaExplorerMeta).SingleInstance();

            // Chat Thread Cards
            builder.Register(c => new IMultiItemCardFactory<IChatThreadViewModel>[]
            {
                c.Resolve<ITagCardFactory>(),
            }).Keyed<IMultiItemCardFactory<IChatThreadViewModel>[]>(CardFactory.ChatThreadMeta).SingleInstance();

            // Explorer Tab Cards
            builder.Register(c => new IMultiItemCardFactory<ISource>[]
            {
                c.Resolve<ITagCardFactory>(),
            }).Keyed<IMultiItemCardFactory<ISource>[]>(CardFactory.FileSystemMeta).SingleInstance();
            // Registry items and file system sources each get only the tag card; adding a factory
            // here requires it to implement IMultiItemCardFactory of the matching item type.
            builder.Register(c => new IMultiItemCardFactory<IHitItem>[]
            {
                c.Resolve<ITagCardFactory>(),
            }).Keyed<IMultiItemCardFactory<IHitItem>[]>(CardFactory.RegistryMeta).SingleInstance();
        }
    }
}
