// Stand-in for Zaldaro.Controls.Wpf.CefSharp.WebBrowser: the embedded browser's loader; there is no browser here.
using System;
using System.Reflection;

namespace Zaldaro.Controls.Wpf.CefSharp.WebBrowser
{
    public static class WebBrowserLoader
    {
        public static void Initialize()
        {
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs args) => null;

        public static void ShutdownCefSharp(bool force)
        {
        }
    }
}
