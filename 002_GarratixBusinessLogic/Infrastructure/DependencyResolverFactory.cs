namespace Garratix.BusinessLogic.Infrastructure
{
    /// <summary>
    /// Creates the dependency resolver of the application: the Unity container with the service registrations.
    /// </summary>
    public class DependencyResolverFactory : IDependencyResolverFactory
    {
        public IDependencyResolver CreateInstance()
        {
            // Each call builds a new container and runs every service registration again.
            return new UnityDependencyResolver();
        }
    }
}
