/*
 * Declares route creation by itself: CreateRoute takes only a name and returns an int.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public interface IRouteService
    {
        int CreateRoute(string Name);
    }
}
