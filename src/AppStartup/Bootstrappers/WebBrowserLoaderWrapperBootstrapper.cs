/*
 * Attaches the loader's assembly resolver to the app domain before initializing the loader, so
 * assemblies that initialization requests can be resolved.
 */
using System;
using Zaldaro.Controls.Wpf.CefSharp.WebBrowser;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class WebBrowserLoaderWrapperBootstrapper : IBootstrapper
    {
        public void Bootstrap()
        {
            AppDomain.CurrentDomain.AssemblyResolve += WebBrowserLoader.ResolveAssembly;
            WebBrowserLoader.Initialize();
        }
    }
}
