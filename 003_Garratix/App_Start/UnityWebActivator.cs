/*
 * Builds a Unity container that binds ISmsProvider to an implementation chosen by the SmsProvider
 * app setting, then installs the container as the MVC dependency resolver.
 */
using System.Web.Http;
using Unity;
using Unity.Mvc5;

namespace Garratix
{
    using System.Configuration;
    using Garratix.API.Services;

    public static class UnityConfig
    {
        public static void RegisterComponents()
        {
			
			var container = new UnityContainer();

            string smsVenoder = ConfigurationManager.AppSettings["SmsProvider"];

            // The match ignores case through ToLower; a missing setting makes this call throw, and
            // any other value leaves ISmsProvider unregistered.
            if (smsVenoder.ToLower() == "mehrafraz")
            {
                container.RegisterType<ISmsProvider, MehrafrazSMSProvider>();
            }
            else if (smsVenoder.ToLower() == "kavenegar")
            {
                container.RegisterType<ISmsProvider, KavenegarSMSProvider>();
            } 
           
            System.Web.Mvc.DependencyResolver.SetResolver(new UnityDependencyResolver(container));            
            // register all your components with the container here
            // it is NOT necessary to register your controllers
            
            System.Web.Mvc.DependencyResolver.SetResolver(new UnityDependencyResolver(container));
        }
    }
}
