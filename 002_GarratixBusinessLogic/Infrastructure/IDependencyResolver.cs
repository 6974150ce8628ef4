/*
 * Declares a resolver that registers instances, and resolves them by generic type, by Type value,
 * by name, or all at once.
 */
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Infrastructure
{
    public interface IDependencyResolver
    {
        void Register<T>(T instance);
        void Inject<T>(T existing);
        T Resolve<T>(Type type);
        T Resolve<T>(Type type, string name);
        T Resolve<T>();
        T Resolve<T>(string name);
        IEnumerable<T> ResolveAll<T>();
    }
}
