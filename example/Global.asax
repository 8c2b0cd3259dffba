<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start()
    {
        new EPiServer.LegacyRedirect.Initializer().Initialize(new EPiServer.Framework.Initialization.InitializationEngine());
    }

    void Application_End()
    {
        new EPiServer.LegacyRedirect.Initializer().Uninitialize(new EPiServer.Framework.Initialization.InitializationEngine());
    }
</script>
