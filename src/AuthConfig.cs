/*
 * Offers an authentication registration hook whose body registers nothing.
 */
namespace MvcApp_Kendo
{
    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
