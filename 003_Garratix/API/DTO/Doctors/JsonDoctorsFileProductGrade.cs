/*
 * Product ID and name pair, deriving from BaseJsonObject by its full namespace.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorsFileProductGrade : Garratix.Web.API.DTO.BaseJsonObject
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
     
    }
}
