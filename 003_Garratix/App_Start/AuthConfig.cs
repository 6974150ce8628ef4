/*
 * An authentication registration hook whose body registers nothing.
 */
namespace Garratix
{
    using System.Web;

    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
