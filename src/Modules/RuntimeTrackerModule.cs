/*
 * Registers the animated maps feature tracker as a single instance shared across the whole
 * container.
 */
using Autofac;

using Zaldaro.Analysis.DataProviders.Licensing;
using Zaldaro.ViewModels.Licensing;


namespace Zaldaro.IEF.Examine.Modules
{
	internal class RuntimeTrackerModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<AnimatedMapsFeatureTracker>().As<IAnimatedMapsFeatureTracker>().SingleInstance();
		}
	}
}
