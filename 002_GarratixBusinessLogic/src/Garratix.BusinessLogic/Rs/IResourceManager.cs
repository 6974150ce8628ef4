namespace Garratix.BusinessLogic.Rs
{
    public interface IResourceManager
    {
        T GetResManager<T>() where T : ResourceBase;
    }
}
