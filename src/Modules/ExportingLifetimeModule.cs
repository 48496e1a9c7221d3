/*
 * Registers the export services, view-model factories, commands and providers with Autofac, each
 * mapped to its interface and built once per container. Most constructor arguments are resolved by
 * type, but three registrations supply specific values: an int named maxNumFields, an IFeature
 * looked up by the key "ExamineFullFeature", and a fixed ExportType. Every IFeature argument here
 * comes from that keyed registration, so it must exist in the container before the export wizard
 * format provider or the template management command is resolved.
 */
using Zaldaro.Analysis.Data.Export;
using Zaldaro.Analysis.DataProviders.Context;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.Wpf.Dialogs;
using Zaldaro.Export;
using Zaldaro.Export.Api;
using Zaldaro.Export.Api.ColumnConfig;
using Zaldaro.Export.Api.Template;
using Zaldaro.Features;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Exporting;
using Zaldaro.ViewModels.Exporting.ColumnConfig;
using Zaldaro.ViewModels.Exporting.CustomFields;
using Zaldaro.ViewModels.Exporting.ExportWizard;
using Zaldaro.ViewModels.Exporting.ExportWizard.Artifacts;
using Zaldaro.ViewModels.Exporting.Template;
using Autofac;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Loads dependency registrations relating to data exporting.
    /// </summary>
    internal class ExportingLifetimeModule : Module
    {
        /// <inheritdoc/>
        protected override void Load(ContainerBuilder builder)
        {
            // Each interface in this module has exactly one registration, so its consumers get
            // this single shared instance.
            builder.RegisterType<CustomFieldsService>()
                .As<ICustomFieldsService>()
                .SingleInstance();

            builder.RegisterType<CustomTitlePageFieldViewModelFactory>()
                .As<ICustomTitlePageFieldViewModelFactory>()
                .SingleInstance();

            // The predicate matches only an int constructor parameter whose name is exactly
            // maxNumFields, so it receives 3; if that parameter is renamed, the match fails and 3
            // is no longer supplied.
            builder.RegisterType<CustomTitlePageFieldsControlViewModelFactory>()
                .As<ICustomTitlePageFieldsControlViewModelFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int) && pi.Name == "maxNumFields", (_, ctx) => 3)
                .SingleInstance();

            // One registration exposes two services, so a request for the concrete type and a
            // request for the interface both return the same singleton.
            builder.RegisterType<ExportWizardViewModelFactory>()
                .AsSelf()
                .As<IExportWizardViewModelFactory>()
                .SingleInstance();

            // The IFeature argument is resolved by key, not by type, when the provider is first
            // built; ResolveKeyed throws if nothing is registered under "ExamineFullFeature".
            builder.RegisterType<ExportWizardFormatProvider>()
                .As<IExportFormatProvider>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                               (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .SingleInstance();

            builder.RegisterType<ArtifactTypesLookup>()
                .As<IArtifactTypesLookup>()
                .SingleInstance();

            builder.RegisterType<PathBrowserViewModelFactory>()
                .As<IPathBrowserViewModelFactory>()
                .SingleInstance();

            builder.RegisterType<ColumnConfigItemsProvider>()
                .As<IColumnConfigItemsProvider>()
                .SingleInstance();

            builder.RegisterType<ContextFactory>()
                .As<IContextFactory>()
                .SingleInstance();

            builder.RegisterType<ExportTemplateWizardViewModelFactory>()
                .As<IExportTemplateWizardViewModelFactory>()
                .SingleInstance();

            builder.RegisterType<ColumnConfigTemplateWizardViewModelFactory>()
                .As<IColumnConfigTemplateWizardViewModelFactory>()
                .SingleInstance();

            // Takes the same keyed feature as the format provider; because the command is a
            // singleton, that lookup happens only once.
            builder.RegisterType<ManageExportTemplatesCommand>()
                .As<IManageExportTemplatesCommand>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                               (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .SingleInstance();

            builder.RegisterType<ManageColumnConfigCommand>()
                .As<IManageColumnConfigCommand>()
                .SingleInstance();

            builder.RegisterType<ExportTemplatesService>()
                .As<IExportTemplatesService>()
                .SingleInstance();


            builder.RegisterType<ColumnConfigTemplatesService>()
                .As<IColumnConfigTemplatesService>()
                .SingleInstance();

            builder.RegisterType<ArtifactSelectionItemsProvider>()
                .As<IArtifactSelectionItemsProvider>()
                .SingleInstance();

            // The TypedParameter fills the factory's ExportType parameter with
            // MultipleWithChildren; as the factory is a singleton, this value stays fixed for the
            // container's lifetime.
            builder.RegisterType<ExportCommandParameterFactory>()
                .As<IExportCommandParameterFactory>()
                .WithParameter(new TypedParameter(typeof(ExportType), ExportType.MultipleWithChildren))
                .SingleInstance();
        }
    }
}
