/*
 * Search result row for a Darokhane with its name, address, location and route text, and nullable
 * LAT and LANG values.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneMoshrefSearch : BaseEntity
    {

        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string LocationText { get; set; }
        public string RouteName { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
    }
}
