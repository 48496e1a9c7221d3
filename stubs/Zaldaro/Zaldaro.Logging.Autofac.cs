// Stand-in for Zaldaro.Logging.Autofac: the log4net logging module: it hands the program's logger factory to the container.
namespace Zaldaro.Logging.Autofac
{
    public class ZaldaroLog4NetLoggingModule : global::Autofac.Module
    {
        private readonly global::Zaldaro.Logging.ILoggerFactory _loggerFactory;

        public ZaldaroLog4NetLoggingModule(global::Zaldaro.Logging.ILoggerFactory loggerFactory) => _loggerFactory = loggerFactory;

        protected override void Load(global::Autofac.ContainerBuilder builder)
        {
            global::Autofac.RegistrationExtensions.RegisterInstance(builder, _loggerFactory).As<global::Zaldaro.Logging.ILoggerFactory>();
        }
    }
}
