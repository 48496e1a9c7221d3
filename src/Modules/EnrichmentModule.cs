/*
 * Registers the text translation service, provider, commands, view-model factories and message-bus
 * client, all as single instances. TranslationBootstrapper is added as one more IAsyncBootstrapper
 * registration alongside any others.
 */
using Autofac;
using Zaldaro.Axiom.Enrichment;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.Analysis.DataProviders.Translation;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Commands.Enrichment;
using Zaldaro.ViewModels.Enrichment.Translation;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class EnrichmentModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<TextTranslationService>().As<ITextTranslationService>().SingleInstance();
			builder.RegisterType<TranslationBootstrapper>().As<IAsyncBootstrapper>().SingleInstance();
			builder.RegisterType<TextTranslationProvider>().As<ITextTranslationProvider>().SingleInstance();
			builder.RegisterType<TranslateOptionsViewModelFactory>().As<ITranslateOptionsViewModelFactory>().SingleInstance();
			builder.RegisterType<TranslateCommand>().As<ITranslateCommand>().SingleInstance();
			builder.RegisterType<TranslateOptionsCommand>().As<ITranslateOptionsCommand>().SingleInstance();
			builder.RegisterType<TranslateTextViewModelFactory>().As<ITranslateTextViewModelFactory>().SingleInstance();
			// One instance serves both interfaces, so resolving ITranslationMessageBusClient and
			// enumerating IMessageBusClient registrations yield the same object.
			builder.RegisterType<TranslationMessageBusClient>().As<ITranslationMessageBusClient>().As<IMessageBusClient>().SingleInstance();
		}
	}
}
