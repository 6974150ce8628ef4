/*
 * Holds one Doctor location like PointDarokhane plus a nullable AddressType; LAT and LANG are
 * nullable doubles, null when unset.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class PointDoctor : BaseEntity
    {
        public Nullable<int> DoctorID { get; set; }
        public Nullable<int> AddressType { get; set; }
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public string DisplayName { get; set; }
    }
}
