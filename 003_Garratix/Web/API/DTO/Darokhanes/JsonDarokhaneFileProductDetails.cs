/*
 * Carries one product's ID, name, display name, a date string and AdoptionName_En as a flat row.
 */
using System;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneFileProductDetails : BaseJsonObject
    {
        public Int32 ProductID { get; set; }
        public String Name { get; set; }
        public String DisplayName { get; set; }
        public String PFullDate { get; set; }
        public String AdoptionName_En { get; set; }
    }
}
