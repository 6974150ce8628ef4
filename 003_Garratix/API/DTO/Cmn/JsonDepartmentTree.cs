/*
 * Declares a class with no members, so an instance carries no data of its own.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDepartmentTree 
    {
     
    }
}
