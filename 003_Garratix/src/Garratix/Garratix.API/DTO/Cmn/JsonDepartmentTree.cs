using System.Web;
using Garratix.Common.Cmn.Infrastructure.DTO.Framework;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDepartmentTree 
    {
     
    }
}
