/*
 * Adds the Web API route: a request to api/{controller} or api/{controller}/{id} is sent to the
 * named API controller, with id left empty when the path omits it.
 */
using System.Web.Http;

namespace MvcApp_Kendo
{
#region Class : WebApiConfig
    /// <summary>
    /// Class WebApiConfig
    /// This class initialize with a static Register method which Add a new global route entry to the route table.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
#endregion
}
