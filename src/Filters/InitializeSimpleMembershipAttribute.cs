/*
 * Action filter that builds one shared SimpleMembershipInitializer the first time a decorated
 * action runs. The three static fields feed LazyInitializer.EnsureInitialized, which locks on
 * _initializerLock so that concurrent first requests construct the instance only once. Later calls
 * see _isInitialized set to true and return at once. The initializer's constructor itself does no
 * work.
 */
using System;
using System.Threading;
using System.Web.Mvc;

namespace MvcApp_Kendo.Filters
{
    /// <summary>
    /// Class: InitializeSimpleMembershipAttribute
    /// This action filter lazily creates a single SimpleMembershipInitializer instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class InitializeSimpleMembershipAttribute : ActionFilterAttribute
    {
        private static SimpleMembershipInitializer _initializer;
        private static object _initializerLock = new object();
        private static bool _isInitialized;

        //Ensure initialize the intializer on Action executing.
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Ensure the initializer is created only once per app start
            LazyInitializer.EnsureInitialized(ref _initializer, ref _isInitialized, ref _initializerLock);
        }

        private class SimpleMembershipInitializer
        {
            public SimpleMembershipInitializer()
            {
            }
        }
    }
}
