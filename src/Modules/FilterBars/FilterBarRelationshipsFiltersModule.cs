/*
 * Wires the relationships explorer's filter bar into an Autofac container, with every registration
 * a single shared instance. The bar is built by a factory that resolves its services plus the
 * keyword search registered under the Relationships key. After construction it receives all filter
 * view models registered under that same key. The evidence filter and the keyword search both
 * receive the relationship-specific context updater wherever their constructors ask for an
 * IContextUpdater.
 */
namespace Zaldaro.IEF.Examine.Modules.FilterBars
{
    using System.Collections.Generic;
    using Autofac;
    using Zaldaro.Analysis.Data.DataSets;
    using Zaldaro.Analysis.Data.RelationshipDataSets;
    using Zaldaro.Artifacts.Api.Loader;
    using Zaldaro.Features;
    using Zaldaro.Manager.Relationship.RelationshipConfigurations;
    using Zaldaro.Messaging;
    using Zaldaro.ViewModels.Commands;
    using Zaldaro.ViewModels.FilterBar;
    using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
    using Zaldaro.ViewModels.FilterBar.Relationships;
    using Zaldaro.ViewModels.FilterBar.SavedFilters;
    using Zaldaro.Analysis.DataProviders;

    public class FilterBarRelationshipsFiltersModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            this.LoadMiscComponents(builder);

            builder
                .Register<RelationshipsFilterBarViewModel>(
                    ctx =>
                        {
                            // A factory lambda is used instead of RegisterType so the filters can
                            // be attached after construction; with SingleInstance it runs once, so
                            // AddRelationshipFilters is called only once.
                            var viewModel = new RelationshipsFilterBarViewModel(
                                ctx.Resolve<IRelationshipContextUpdater>(),
                                ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Relationships),
                                ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                                ctx.Resolve<IEventHandlerRunner>(),
                                ctx.Resolve<ILicensedRelayCommandFactory>(),
                                null, ctx.Resolve<ISavedFiltersViewModel>(),
                                ctx.Resolve<IFeatureManager>(),
                                ctx.Resolve<IPortableCaseTracker>());

                            // Resolving a keyed IEnumerable gathers every IFilterViewModel
                            // registered under the Relationships key, in registration order: the
                            // five filters below. A new filter joins the bar just by registering
                            // with this key.
                            viewModel.AddRelationshipFilters(ctx.ResolveKeyed<IEnumerable<IFilterViewModel>>(ModuleHelper.Explorer.Relationships));
                            return viewModel;
                        })
                .Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();

            // Being single instances, the filter objects the bar holds are the same ones any other
            // consumer of this key resolves.
            builder
                .RegisterType<RelationshipTypeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();
            builder
                .RegisterType<HitSetTypeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();

            builder
                .RegisterType<PrimaryNodeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();
            builder
                .RegisterType<SelectedNodeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();
            // The predicate matches the constructor parameter typed IContextUpdater and supplies
            // the relationship updater in its place, rather than whatever IContextUpdater
            // registration would otherwise be chosen.
            builder
                .RegisterType<RelationshipEvidenceFilterViewModel>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.Resolve<IRelationshipContextUpdater>())
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();
        }

        private void LoadMiscComponents(ContainerBuilder builder)
        {
            builder
                .Register(c =>
                {
                    var configurationProvider = c.Resolve<IRelationshipConfigurationProvider>();
                    // The lambda captures the provider and reads ArtifactApplications each time it
                    // is invoked, rather than taking a value once at registration.
                    return new MutableArtifactInformation<IArtifactApplications>(() => configurationProvider.ArtifactApplications);
                })
                .As<MutableArtifactInformation<IArtifactApplications>>()
                .SingleInstance();

            // This is the keyword search the bar's factory resolves by the Relationships key, with
            // the same context-updater substitution as the evidence filter.
            builder
                .RegisterType<GlobalRelationshipKeywordSearch>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.Resolve<IRelationshipContextUpdater>())
                .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Relationships)
                .SingleInstance();
        }
    }
}
