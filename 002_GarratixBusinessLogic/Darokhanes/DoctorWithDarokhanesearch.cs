/*
 * Search row for a doctor with display name, location, route and address text, and an int
 * FlagFirstLoad.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DoctorWithDarokhaneSearch : BaseEntity
    {

        public int DoctorID { get; set; }
        public int FlagFirstLoad { get; set; }
        public string DisplayName { get; set; }
        public string LocationName { get; set; }
        public string Route_Name { get; set; }
        public string Address { get; set; }
    }
}
