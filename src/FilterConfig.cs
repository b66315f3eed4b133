/*
 * Registers MVC filters that run for every controller action; HandleErrorAttribute turns an
 * unhandled action exception into the shared Error view when custom errors are enabled.
 */
using System.Web.Mvc;

namespace MvcApp_Kendo
{
    /// <summary>
    /// Class: FilterConfig
    /// This class is initialize with a static RegisterGlobalFilters method which add a filter to handle error in asp.net application
    /// </summary>
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }

}
