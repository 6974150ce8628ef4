/*
 * Carries one product row for a doctor's file: a required ProductID plus Name, DisplayName,
 * PFullDate and AdoptionName_En strings, all plain properties.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonDoctorsFileProductDetails : BaseJsonObject
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PFullDate { get; set; }
        public string AdoptionName_En { get; set; }
    }
}
