/*
 * Holds one visit point: its visit and entity IDs, name, address, date IDs, start and end times as
 * strings, coordinates and text fields. All of these are nullable or strings.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class VisitPathInfo : BaseEntity
    {
        public Nullable<int> VisitID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public Nullable<int> ClientDateID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string ClientStartTime { get; set; }
        public string ClientEndTime { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public string Description { get; set; }
        public string CallType_Per { get; set; }
        public string ClockSet { get; set; }
    }
}
