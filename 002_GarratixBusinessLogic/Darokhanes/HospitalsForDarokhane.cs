/*
 * Hospital row with name, location text and ID, address, route name, and nullable LAT and LANG
 * values.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class HospitalsForDarokhane
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string LocationText { get; set; }
        public string Address { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string RouteName { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
    }
}
