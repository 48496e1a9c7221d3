/*
 * Registers one shared ILocalizableValueProvider that reads values through the ExamineStrings
 * resource manager.
 */
using Autofac;
using Zaldaro.Artifacts.Api.Loader.Helpers;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class ExamineResourcesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(c => new LocalizableValueProvider(ExamineStrings.ResourceManager))
                   .As<ILocalizableValueProvider>()
                   .SingleInstance();
        }
    }
}
