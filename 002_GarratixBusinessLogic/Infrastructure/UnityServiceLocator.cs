/*
 * Adapts a Unity container to the CommonServiceLocator API: single lookups forward type and key to
 * the container, and all-instances lookups forward to its ResolveAll.
 */
using CommonServiceLocator;
using Unity;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Infrastructure
{
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _unityContainer;

        public UnityServiceLocator(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// A null key selects the default unnamed registration.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _unityContainer.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _unityContainer.ResolveAll(serviceType);
        }
    }

}
