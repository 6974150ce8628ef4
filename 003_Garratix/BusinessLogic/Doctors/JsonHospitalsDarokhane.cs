/*
 * Holds one hospital's details in a single flat object, together with one of its addresses, a
 * route name and an optional DarokhaneID. It derives from BaseEntity and has no logic of its own.
 * Audit stamps are kept as integer date IDs and user IDs.
 */
using Garratix.BusinessLogic;

namespace Garratix.BusinessLogic.Doctors
{
    public class JsonHospitalsDarokhane : BaseEntity
    {
        /// <summary>
        /// Non-nullable, so it reads 0 when never assigned.
        /// </summary>
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Chief { get; set; }
        public string ModirDakheli { get; set; }
        public string ModireMali { get; set; }
        public string ModirPoshtibani { get; set; }
        public string ModirEdari { get; set; }
        public string ModirAmoozeshi { get; set; }
        public string VabasteBe { get; set; }
        public string SupervisionOffice { get; set; }
        public bool? IsActive { get; set; }
        public int? ActionTypeID { get; set; }
        /// <summary>
        /// Kept as a string, so any text can be stored and no number range is checked.
        /// </summary>
        public string TotalBedCount { get; set; }
        public string WebSite { get; set; }
        public string Description { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public int? LocationID { get; set; }

        // HospitalAddress fields
        public int HospitalAddressID { get; set; }
        /// <summary>
        /// The address part starts just above with a non-nullable HospitalAddressID, which stays 0
        /// when no address is joined.
        /// </summary>
        public string HospitalAddress { get; set; }
        public string HospitalAddressLocation { get; set; }
        public string PostCode { get; set; }
        public string Telephone { get; set; }
        public int? RouteID { get; set; }
        
        // Additional Name properties
        public string RouteName { get; set; }
        
        // Additional Darokhane Info
        public int? DarokhaneID { get; set; }
    }
}
