/*
 * Carries one entity address on top of BaseEntity: display name, location and route ids and texts,
 * TreeCode, address text, optional coordinates, and the EntityAddressID and EntityID it belongs
 * to.
 */
namespace Garratix.BusinessLogic.Doctors
{
    #region [1]
    public partial class DoctorAddressTakmili : BaseEntity
    {
        public string DisplayName { get; set; }
        public int LocationID { get; set; }
        public int? RouteID { get; set; }
        public string LocationText { get; set; }
        public string TreeCode { get; set; }
        public string Route_Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// LAT and LANG are nullable, so an absent position is null, not 0.
        /// </summary>
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        public int EntityAddressID { get; set; }
        public int EntityID { get; set; }
    }
    #endregion [1]
}
