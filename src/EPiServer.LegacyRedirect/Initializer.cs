/*
 * Adds a LegacyCmsRoute for the protected root path to the global route table when the module
 * starts. When the module shuts down, it removes the first route of that type it finds in the
 * table.
 */
using System.Linq;
using System.Web.Routing;

using EPiServer.Shell;
using EPiServer.Framework;
using EPiServer.Framework.Initialization;

namespace EPiServer.LegacyRedirect
{
    [InitializableModuleAttribute]
    public class Initializer : IInitializableModule
    {
        private bool isInitialized;

        public void Initialize(InitializationEngine context)
        {
            RouteTable.Routes.Add(new LegacyCmsRoute(Paths.ProtectedRootPath));
        }

        public void Preload(string[] parameters)
        {
        }

        public void Uninitialize(InitializationEngine context)
        {
            // The route is found by its type rather than through a stored reference, so only the
            // first LegacyCmsRoute in the table is removed.
            var existingRoute = RouteTable.Routes.FirstOrDefault(r => r is LegacyCmsRoute);
            if (existingRoute != null)
            {
                RouteTable.Routes.Remove(existingRoute);
            } 
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }
    }
}
