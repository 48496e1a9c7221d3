/*
 * Registers the current culture, date/time formatting services, a translator provider, and four
 * keyed date/time getters, each as a single instance. The culture is read from
 * CultureInfo.CurrentCulture on first resolve and reused after that. The translator provider gets
 * its hit translator as soon as it is created, built from the container's date/time format
 * provider.
 */
using System.Collections.Generic;
using System.Globalization;
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.Translation;
using Zaldaro.Export.Api.Translation;
using Zaldaro.Localization;
using Zaldaro.Localization.Wpf;
using Zaldaro.Manager;
using Zaldaro.Model.Case;
using Zaldaro.ViewModels.DateTimeFormat;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.Analysis.DataProviders.DateTimeFormat;
using Zaldaro.Analysis.DataProviders.Helpers;
using Zaldaro.Analysis.DataProviders.PostProcessing.Keywords;
using Zaldaro.Utilities.DateTimeFormat;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.Utilities.Translation;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Module to register the <see cref="CultureInfo"/>.  Uses the <see cref="CultureInfo.CurrentCulture"/>.
    /// </summary>
    internal class DateTimeAndCultureModule : Module
    {
        /// <summary>
        /// Keys consumers use to pick the date/time getter for one explorer; the getters are
        /// registered only under these keys.
        /// </summary>
        public const string DateTimeGetterArtifactKey = "DateTimeGetterArtifact";
        public const string DateTimeGetterEmailKey = "DateTimeGetterEmail";
        public const string DateTimeGetterFileSystemKey = "DateTimeGetterFileSystem";
        public const string DateTimeGetterTimelineKey = "DateTimeGetterTimeline";

        /// <inheritdoc/>
        protected override void Load(ContainerBuilder builder)
        {
            // CurrentCulture is captured once, so a later change to the thread culture does not
            // reach the injected CultureInfo.
            builder.Register(c => CultureInfo.CurrentCulture)
                .As<CultureInfo>().SingleInstance();

            builder.RegisterType<DateTimeFragmentsValueProvider>()
                .As<IDateTimeFragmentsValueProvider>()
                .SingleInstance();

            // One object serves the concrete type, the format provider interface and the message
            // bus client.
            builder.RegisterType<DateTimeFormatProvider>()
                .AsSelf()
                .As<IDateTimeFormatProvider>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            builder.RegisterType<DateTimeFormatUpdater>()
                .AsSelf()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            builder.RegisterType<ManageDateTimeFormatViewModelFactory>()
                .As<IManageDateTimeFormatViewModelFactory>()
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            builder.RegisterType<ManageDateTimeFormatCommand>()
                .As<IManageDateTimeFormatCommand>()
                .SingleInstance();

            // UsingConstructor with no arguments makes Autofac use the parameterless constructor,
            // so nothing is injected into the culture manager.
            builder.RegisterType<CultureManager>()
                .UsingConstructor()
                .As<ICultureManager>()
                .SingleInstance();

            builder.RegisterType<TranslatorProvider>()
                .As<ITranslatorProvider>()
                .OnActivating(c =>
                {
                    // Runs on activation, so any code that resolves ITranslatorProvider already
                    // finds the translator in place.
                    IDateTimeFormatProvider dateTimeFormatProvider = c.Context.Resolve<IDateTimeFormatProvider>();
                    // Registers a translator keyed by typeof(IHitManager), mapping complete-hit
                    // sequences to sequences. It gets its own new fragments provider rather than
                    // the registered singleton.
                    c.Instance.RegisterTranslator<IEnumerable<ICompleteHit>, IEnumerable<ICompleteHit>>(
                        typeof(IHitManager),
                        new CompleteHitTranslator(dateTimeFormatProvider, new DateTimeFragmentsValueProvider())
                    );
                })
                .SingleInstance();

            // Keyed-only registrations: resolving IDateTimeGetter without one of the keys above
            // does not yield these getters.
            builder.RegisterType<ArtifactDateTimeGetter>()
                .Keyed<IDateTimeGetter>(DateTimeGetterArtifactKey)
                .SingleInstance();

            builder.RegisterType<EmailExplorerDateTimeGetter>()
                .Keyed<IDateTimeGetter>(DateTimeGetterEmailKey)
                .SingleInstance();

            builder.RegisterType<FileSystemDateTimeGetter>()
                .Keyed<IDateTimeGetter>(DateTimeGetterFileSystemKey)
                .SingleInstance();

            builder.RegisterType<TimelineDateTimeGetter>()
                .Keyed<IDateTimeGetter>(DateTimeGetterTimelineKey)
                .SingleInstance();
        }
    }
}
