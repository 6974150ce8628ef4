/*
 * Visit point row joining a Darokhane visit with the Darokhane and Nemaiande names, the visit date
 * and time, and nullable LAT and LNG values.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneVisitPointSearch
    {

        public int DarokhaneID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<double> LAT { get; set; }
        /// <summary>
        /// This shape uses LNG where the other Darokhane shapes use LANG, so copying between them
        /// needs an explicit mapping.
        /// </summary>
        public Nullable<double> LNG { get; set; }
        public string VisitAddress { get; set; }
        public string DarokhaneName { get; set; }
        public int NemaiandeID { get; set; }
        public string NemaiandeName { get; set; }
        public int VisitDateID { get; set; }
        public string VisitTime { get; set; }
    }
}
