/*
 * Sets up URL routing: requests for .axd handlers skip routing, and every other path maps as
 * controller/action/id. The defaults Home and Index make the site root run HomeController.Index,
 * and id may be left out.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;


namespace MvcApp_Kendo
{
/// <summary>
/// Class: RouteConfig
/// This class is initialize with a static method RegisterRoutes which is used to register URL and to
/// map URL to controller actions.
/// </summary>
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new {
                    controller = "Home", 
                    action = "Index", 
                    id = UrlParameter.Optional 
                }
            );
        }
    }
}
