/*
 * Gives every derived DTO a Selected flag, which is false unless set.
 */
namespace Garratix.Web.API.DTO
{
    public class BaseJsonObject
    {
        public bool Selected { get; set; }
    }
}
