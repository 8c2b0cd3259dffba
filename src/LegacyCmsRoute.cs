/*
 * Redirects requests under a path prefix to the matching file in its mapped UI location.
 * GetRouteData strips the prefix, maps what is left, and matches only if the mapped file exists.
 * The mapped path is passed to the handler in DataTokens, and the handler redirects to it with the
 * query string appended.
 */
using System;
using System.Web;
using System.Web.Routing;
using System.Web.Hosting;

namespace EPiServer
{
    public class LegacyCmsRoute : RouteBase
    {
        private string routePath;

        public LegacyCmsRoute(string routePath)
        {
            this.routePath = routePath;
        }

        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            // For example, with routePath "/p/", a request for "/p/edit/" becomes
            // "edit/default.aspx" before it is mapped.
            var requestedPath = httpContext.Request.CurrentExecutionFilePath;
            if (!requestedPath.StartsWith(routePath))
                return null;

            // get rid of route path
            var cmsPath = requestedPath.Substring(routePath.Length);

            // add default.aspx when directory is requested
            if (cmsPath.EndsWith("/"))
                cmsPath += "default.aspx";

            // map the legacy path to its location in the UI
            var mappedPath = UriSupport.ResolveUrlFromUIBySettings(cmsPath);

            // don't process if file doesn't exist in new location
            if(!HostingEnvironment.VirtualPathProvider.FileExists(mappedPath))
                return null;

            var data = new RouteData(this, new LegacyCmsRouteHandler());
            // This key must match the one read in LegacyCmsRouteHandler.GetHttpHandler.
            data.DataTokens["newPath"] = mappedPath;

            return data;
        }

        /// <summary>
        /// Returning null means this route never builds outgoing URLs and only matches incoming
        /// requests.
        /// </summary>
        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            return null;
        }

        internal class LegacyCmsRouteHandler : IRouteHandler
        {
            public IHttpHandler GetHttpHandler(RequestContext requestContext)
            {
                var newPath = requestContext.RouteData.DataTokens["newPath"] as string;
                return new LegacyRedirectHandler(newPath);
            }

            internal class LegacyRedirectHandler : IHttpHandler
            {
                private string redirectTo;
                
                public bool IsReusable
                {
                    get { return false; }
                }
                
                public LegacyRedirectHandler(string url)
                {
                    this.redirectTo = url;
                }

                public void ProcessRequest(HttpContext context)
                {
                    // Url.Query includes the leading "?" or is empty, so appending it carries the
                    // original query string over unchanged.
                    context.Response.Redirect(redirectTo + context.Request.Url.Query);
                }
            }
        }
    }
}
