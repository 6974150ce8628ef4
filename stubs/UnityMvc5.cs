// Stands in for Unity.Mvc5: the MVC dependency resolver over a Unity 5 container, which UnityConfig hands to
// System.Web.Mvc.DependencyResolver.SetResolver (MVC then takes ISmsProvider and the controllers from it).
using System;
using System.Collections.Generic;
using Unity;

namespace Unity.Mvc5
{
    public class UnityDependencyResolver : System.Web.Mvc.IDependencyResolver
    {
        private readonly IUnityContainer _container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            if (container == null) throw new ArgumentNullException("container");
            _container = container;
        }

        /// <summary>
        /// A registered service or a class the container can build; null for an interface or abstract class
        /// nobody registered, so that MVC falls back to its own default.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if ((serviceType.IsInterface || serviceType.IsAbstract) && !_container.IsRegistered(serviceType))
                return null;
            return _container.Resolve(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _container.ResolveAll(serviceType);
        }
    }
}
