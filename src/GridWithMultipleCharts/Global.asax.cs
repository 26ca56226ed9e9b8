/*
 * Sets up the application at startup by registering areas, a global error-handling filter and the
 * URL routes.
 */
namespace GridWithMultipleCharts
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd resources bypass routing so their handlers still receive them.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // For example, "/" maps to Home.Index, and "/Home/Orders?userID=X" reaches Orders with
            // userID bound from the query string.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
