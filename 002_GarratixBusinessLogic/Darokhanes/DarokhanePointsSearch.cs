/*
 * Lightweight Darokhane point row: ID, name, address and nullable LAT and LANG values.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhanePointsSearch
    {

        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        

    }
}
