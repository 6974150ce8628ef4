/*
 * Empty base class from which the Rs filter holder classes derive.
 */
namespace Garratix.BusinessLogic.Rs
{
    public class ResourceBase
    {        
    }
}
