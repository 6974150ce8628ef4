/*
 * AllDoctorAdressesByID is a flat row giving one address text for a doctor, with optional
 * doctor-address, building or hospital-address IDs and a per-user permission flag.
 */
using System;
using Garratix.BusinessLogic.Cmn;
using Newtonsoft.Json;

namespace Garratix.BusinessLogic.Doctors
{
    public class AllDoctorAdressesByID
    {
        public string AddressText { get; set; }
        public Nullable<int> DoctorAddressID { get; set; }
        public Nullable<int> DoctorBuildingID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> HospitalAddressID { get; set; }
        public int LocationID { get; set; }
        public bool UserHasPermission { get; set; }
    }
}
