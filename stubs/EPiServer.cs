// Stand-in for EPiServer CMS, the host program: only the members that this add-on uses.
using System;
using System.Web.Configuration;

namespace EPiServer
{
    public static class UriSupport
    {
        public static string ResolveUrlFromUIBySettings(string path)
        {
            return WebConfigurationManager.AppSettings["uiUrl"] + path;
        }
    }
}

namespace EPiServer.Shell
{
    public static class Paths
    {
        public static string ProtectedRootPath
        {
            get { return WebConfigurationManager.AppSettings["protectedRootPath"]; }
        }
    }
}

namespace EPiServer.Framework
{
    public class InitializableModuleAttribute : Attribute
    {
    }

    public interface IInitializableModule
    {
        void Initialize(Initialization.InitializationEngine context);
        void Preload(string[] parameters);
        void Uninitialize(Initialization.InitializationEngine context);
    }
}

namespace EPiServer.Framework.Initialization
{
    /// <summary>
    /// This stub's InitializationEngine has no members, unlike EPiServer's, which exposes the
    /// engine's services and events.
    /// </summary>
    public class InitializationEngine
    {
    }
}
