/*
 * Registers the quick-tips dialog view-model factory and a registry helper, each as one shared
 * instance.
 */
using Autofac;
using Zaldaro.ViewModels.QuickTips;
using Zaldaro.Utilities.Helpers;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class DocumentationModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<QuickTipsDialogViewModelFactory>().As<IQuickTipsDialogViewModelFactory>().SingleInstance();
			builder.RegisterType<RegistryHelper>().As<IRegistryHelper>().SingleInstance();
		}
	}
}
