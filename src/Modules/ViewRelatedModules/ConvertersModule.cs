/*
 * Registers three converters under public string keys, so view code must resolve them by key; none
 * of them has an unkeyed registration.
 */
using System.Windows.Data;
using Autofac;
using Zaldaro.IEF.Common.Modules.Extensions;
using Zaldaro.ViewModels.HitViews.Histogram;
using Zaldaro.ViewModels.Options;
using Zaldaro.ViewModels.Sorting;
using MHGEntAccessors = Zaldaro.Model.Case.Artifacts.Metadata.Entities.Accessors;

namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
	class ConvertersModule : Module
	{
		public const string ArtifactColumnToSortOrderConverterKey = "ArtifactColumnToSortOrderConverterKey";
		public const string SourceColumnToSortOrderConverterKey = "SourceColumnToSortOrderConverterKey";
		public const string HistogramLogToHitCountConverterKey = "HistogramLogToHitCountConverterKey";

		protected override void Load(ContainerBuilder builder)
		{
			// The artifact and source converters share the IColumnToFieldSortOrderConverter
			// service, so only the key tells them apart, and each key yields one shared instance.
			builder.RegisterType<ArtifactColumnToFieldSortOrderConverter>()
						 .Keyed<IColumnToFieldSortOrderConverter>(ArtifactColumnToSortOrderConverterKey)
						 .SingleInstance();
			builder.RegisterType<SourceColumnToFieldSortOrderConverter>()
						 .Keyed<IColumnToFieldSortOrderConverter>(SourceColumnToSortOrderConverterKey)
						 .SingleInstance();
			// Keyed as IValueConverter, so the instance can be handed to WPF bindings that expect
			// that interface.
			builder.RegisterType<HistogramLogToHitCountConverter>()
						 .Keyed<IValueConverter>(HistogramLogToHitCountConverterKey)
						 .SingleInstance();
		}
	}
}
