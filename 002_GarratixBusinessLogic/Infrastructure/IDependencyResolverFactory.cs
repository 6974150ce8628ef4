/*
 * Declares a factory whose CreateInstance returns an IDependencyResolver.
 */
namespace Garratix.BusinessLogic.Infrastructure
{
    public interface IDependencyResolverFactory
    {
        IDependencyResolver CreateInstance();
    }
}
