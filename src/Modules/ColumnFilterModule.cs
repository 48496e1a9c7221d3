/*
 * Registers the column filter tab item factory and the filter view model factory provider with
 * Autofac, each as one instance shared across the container.
 */
using Autofac;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.ColumnFilterFactories;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class ColumnFilterModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ColumnFilterTabItemFactory>().As<IColumnFilterTabItemFactory>().SingleInstance();
            builder.RegisterType<ColumnFilterViewModelFactoryProvider>().As<IColumnFilterViewModelFactoryProvider>().SingleInstance();
        }
    }
}
