/*
 * Checks that the initialization module adds exactly one LegacyCmsRoute to the global RouteTable
 * on Initialize and removes it again on Uninitialize.
 */
using System.Linq;
using System.Web.Routing;
using Xunit;

using EPiServer.Framework.Initialization;

namespace EPiServer.LegacyRedirect.Tests
{
    public class InitializerTest
    {
        [Fact]
        public void InitializeAddsTheRouteAndUninitializeRemovesIt()
        {
            var module = new Initializer();

            module.Initialize(new InitializationEngine());
            // RouteTable.Routes is static and shared by the whole process, so a LegacyCmsRoute
            // left registered by another test also makes this assertion fail.
            Assert.Single(RouteTable.Routes.OfType<LegacyCmsRoute>());

            module.Uninitialize(new InitializationEngine());
            Assert.Empty(RouteTable.Routes.OfType<LegacyCmsRoute>());
        }
    }
}
