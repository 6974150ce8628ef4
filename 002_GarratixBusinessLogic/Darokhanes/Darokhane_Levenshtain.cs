/*
 * Row of a Darokhane's ID, name and address with its city ID and name.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneLevenshtain : BaseEntity
    {

        public int DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public string DarokhaneAddress { get; set; }
        public int CityID { get; set; }
        public string CityName { get; set; }
    }
}
