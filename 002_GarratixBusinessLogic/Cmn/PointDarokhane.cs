/*
 * Holds one Darokhane location: nullable DarokhaneID, Address, DisplayName and nullable LAT and
 * LANG doubles.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class PointDarokhane : BaseEntity
    {
        public Nullable<int> DarokhaneID { get; set; }
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public string DisplayName { get; set; }
    }

}
