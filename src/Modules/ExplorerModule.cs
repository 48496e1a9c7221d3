/*
 * Pairs each explorer view model with the event broker that switches the window to it. From that
 * set it derives the explorer list and the left-navigation dropdown. Constructor flags decide
 * which optional explorers join. The pairing dictionary is a single instance, so the explorer
 * enumeration and the dropdown see the same explorer objects.
 */
using System.Collections.Generic;
using Autofac;
using Zaldaro.Features;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.ViewOptions;
using System.Linq;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class ExplorerModule : Module
	{
		public const string ExplorerDropDownKey = "ExplorerDropDownKey";

		/// <summary>
		/// The flags are fixed at construction but read only when the dictionary below is first
		/// resolved, not when the module loads.
		/// </summary>
		private readonly bool _isLawEnforcementFeaturesEnabled;
		private readonly bool _isEmailExplorerEnabled;
		private readonly bool _isLogExplorerEnabled;
		private readonly bool _isPortableCase;

		public ExplorerModule(bool isLawEnforcementFeaturesEnabled, bool isEmailExplorerEnabled, bool isLogExplorerEnabled, bool isPortableCase)
		{
			_isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
			_isEmailExplorerEnabled = isEmailExplorerEnabled;
			_isLogExplorerEnabled = isLogExplorerEnabled;
			_isPortableCase = isPortableCase;
		}

		protected override void Load(ContainerBuilder builder)
		{
			// Both constructor parameters have type IFeature, so each is matched by name as well
			// as type to receive a different keyed feature. If either parameter is renamed, its
			// rule no longer supplies it.
			builder.RegisterType<ExplorerResetter>().As<IExplorerResetter>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(IFeature) && pi.Name.Equals("examineFullFeature"),
					(_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
				.WithParameter((pi, _) => pi.ParameterType == typeof(IFeature) && pi.Name.Equals("standAloneExamineFeature"),
					(_, ctx) => ctx.ResolveKeyed<IFeature>("StandaloneExamineFeature"))
				.SingleInstance();

			builder.RegisterType<FilterResetter>().As<IFilterResetter>().SingleInstance();

			builder.Register(ctx =>
			{
				// Six explorers are always present. Each key is an explorer and each value is the
				// broker that switches the view to it.
				var allExplorersPlusSwitch = new Dictionary<IExplorerViewModel, IInteractionEventBroker>
				{
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Artifact), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact) },
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Dashboard), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToDashboardExplorer) },
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.FileSystem), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem) },
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Registry), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToRegistry) },
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Relationships), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToRelationship) },
					{ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Timeline), ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToSuperTimelineExplorer) }
				};

				if (_isLawEnforcementFeaturesEnabled)
				{
					allExplorersPlusSwitch.Add(
						ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Media), 
						ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer));
				}

				// The email explorer is left out of portable cases even when its flag is set: with
				// both flags true the condition is false. The email and log brokers are resolved
				// by interface, not by key.
				if (_isEmailExplorerEnabled && !_isPortableCase)
				{
					allExplorersPlusSwitch.Add(
						ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Email), 
						ctx.Resolve<IEmailInteractionEventBroker>());
				}

				if (_isLogExplorerEnabled)
				{
					allExplorersPlusSwitch.Add(
						ctx.ResolveKeyed<IExplorerViewModel>(ModuleHelper.Explorer.Log), 
						ctx.Resolve<ILogInteractionEventBroker>());
				}
				// Dictionary.Add throws on a duplicate key, so every keyed explorer registration
				// used here must resolve to a distinct object.
				return allExplorersPlusSwitch;
			}).As<System.Collections.Generic.IDictionary<IExplorerViewModel, IInteractionEventBroker>>().SingleInstance();

			// Only the keys are exposed. Dictionary does not promise an order, so the explorer
			// order is whatever the dictionary yields.
			builder.Register(ctx => ctx.Resolve<System.Collections.Generic.IDictionary<IExplorerViewModel, IInteractionEventBroker>>().Keys).As<System.Collections.Generic.IEnumerable<IExplorerViewModel>>().SingleInstance();
			builder.RegisterType<ExplorerController>().As<IExplorerController>().SingleInstance();

			builder.Register(ctx =>
			{
				IViewDropDownFactory viewDropdownFactory = ctx.Resolve<IViewDropDownFactory>();
				System.Collections.Generic.List<IExplorerViewModel> allExplorers = ctx.Resolve<System.Collections.Generic.IEnumerable<IExplorerViewModel>>().ToList();

				// Each explorer contributes its LeftNavView in the order of the keys above. The
				// resulting dropdown is stored under ExplorerDropDownKey for callers that resolve
				// it by key.
				return viewDropdownFactory.Create(allExplorers.Select(v => v.LeftNavView), "LeftNavViewChange");
			}).Keyed<IViewDropdownViewModel>(ExplorerDropDownKey).SingleInstance();
		}
	}
}
