/*
 * Registers the source attribute formatters and factories and the source evidence provider with
 * Autofac as singletons. The evidence provider is also exposed as IMessageBusClient, so the bus
 * client collection holds that same shared instance.
 */
using Autofac;
using Zaldaro.Analysis.Data.SourceDataSets;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.HitItems;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class SourceModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ExtendedSourceAttributePreviewFormatter>().As<ISourceAttributePreviewFormatter>().SingleInstance();
            builder.RegisterType<FileSystemExtendedSourceAttributeFactory>().As<IFileSystemExtendedSourceAttributeFactory>().SingleInstance();
            builder.RegisterType<ExtendedSourceAttributeFactory>().As<IExtendedSourceAttributeFactory>().SingleInstance();
            builder.RegisterType<SourceEvidenceProvider>().As<ISourceEvidenceProvider>().As<IMessageBusClient>().SingleInstance();
        }
    }
}
