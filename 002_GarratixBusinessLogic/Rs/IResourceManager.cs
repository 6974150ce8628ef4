/*
 * Declares GetResManager overloads that return a T derived from ResourceBase, chosen with no
 * argument, with a token, or with a user ID.
 */
namespace Garratix.BusinessLogic.Rs
{
    public interface IResourceManager
    {
        T GetResManager<T>() where T : ResourceBase;
        T GetResManager<T>(string token) where T : ResourceBase;
        T GetResManager<T>(int userId) where T : ResourceBase;
    }
}
