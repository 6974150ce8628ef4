using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Infrastructure
{
    /// <summary>
    /// The service locator of the application: resolves the services registered by the dependency resolver.
    /// </summary>
    public static class IoC
    {
        /// <summary>
        /// Stays null until InitializeWith runs, so any Resolve before that throws
        /// NullReferenceException.
        /// </summary>
        private static IDependencyResolver _resolver;

        /// <summary>
        /// Initializes the locator with the resolver the factory creates (once, at application start).
        /// </summary>
        /// <param name="factory">The dependency resolver factory.</param>
        public static void InitializeWith(IDependencyResolverFactory factory)
        {
            // A second call replaces the resolver; values already stored per execution context
            // stay with the old container's lifetime managers.
            _resolver = factory.CreateInstance();
        }

        /// <summary>
        /// Resolves an instance of the requested type.
        /// </summary>
        public static T Resolve<T>()
        {
            return _resolver.Resolve<T>();
        }

        /// <summary>
        /// Gets the sql text of the script action with the given name.
        /// </summary>
        /// <param name="name">Name of the script action</param>
        public static string GetScriptAction(string name)
        {
            // The service is resolved per call, within the current execution context.
            return Resolve<ICmnService>().GetScriptActionByName(name).Action;
        }
    }
}
