/*
 * Registers the registry explorer's filter bar and the global keyword search it uses, both as
 * singletons keyed by ModuleHelper.Explorer.Registry. Unlike the file-system bar, no filter
 * collection is resolved and added here. The bar gets an advanced-search command keyed
 * "RegistryAdvancedSearchOptionsCommandKey", and its copilot command is null.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.SourceDataSets;
using Zaldaro.Features;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules.FilterBars
{
    using ViewModels = Zaldaro.ViewModels;

    /// <summary>
	/// Wires up all registry filters.
	/// </summary>
	/// <remarks>
	/// All IFilterBarViewModels must be wired up with Autofac having the same key (in this case, ModuleHelper.Explorer.Registry).
	/// </remarks>
	public class FilterBarRegistryFiltersModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            LoadMiscComponents(builder);

            builder.Register(ctx =>
            {
                // Returned without calling AddFilters, so this registration gives the bar no
                // filters.
                return new FilterBarViewModel(
                    ctx.Resolve<ISourceContextUpdater>(),
                    ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Registry),
                    ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                    ctx.Resolve<Messaging.IEventHandlerRunner>(),
                    ctx.Resolve<ViewModels.Commands.ILicensedRelayCommandFactory>(),
                    ctx.ResolveKeyed<ICommand>("RegistryAdvancedSearchOptionsCommandKey"),
                    ctx.Resolve<ISavedFiltersViewModel>(),
                    copilotOptionsCommand: null,
                    ctx.Resolve<IFeatureManager>(),
                    ctx.Resolve<Analysis.DataProviders.IPortableCaseTracker>());
            })
            .Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.Registry).SingleInstance();
        }

        private void LoadMiscComponents(ContainerBuilder builder)
        {
            // The IContextUpdater parameter gets ISourceContextUpdater, the same service the bar
            // receives, so searches and the bar work on the same source context.
            builder.RegisterType<GlobalRegistryKeywordSearch>()
                .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Registry)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();
        }
    }
}
