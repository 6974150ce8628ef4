/*
 * AllDoctorAddress is a flattened doctor address row that places display text, DoctorName,
 * LocationText and RouteName beside their IDs. Its strings are plain auto-properties, so no
 * ReplaceFunction pass is applied on read, unlike the Darokhane entities.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class AllDoctorAddress : BaseEntity
    {
        public int DoctorAddressID { get; set; }

        public int DoctorID { get; set; }

        public string DoctorName { get; set; }

        public Nullable<int> LocationID { get; set; }

        public string LocationText { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string Telephone { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        public Nullable<int> RouteID { get; set; }
        public string RouteName { get; set; }
    }
}
