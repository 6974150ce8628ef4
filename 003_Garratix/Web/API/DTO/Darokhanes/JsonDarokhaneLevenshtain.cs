/*
 * Carries a Darokhane ID, name and address plus a city ID and name as one flat row; CityID reads 0
 * when absent.
 */
namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneLevenshtain : BaseJsonObject
    {
        public int DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public string DarokhaneAddress { get; set; }
        public int CityID { get; set; }
        public string CityName { get; set; }
    }   
}
