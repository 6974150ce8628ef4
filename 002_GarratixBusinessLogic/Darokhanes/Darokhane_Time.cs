/*
 * Holds one time interval of a Darokhane for a day of the week, with string start and end times,
 * optional SecondTimeInterval and BestTime flags, and an optional link to a DarokhaneAddress.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneTime : BaseEntity
    {

        public int DarokhaneTimeID { get; set; }
        public int DarokhaneID { get; set; }
        /// <summary>
        /// This byte property hides System.DayOfWeek by name inside the class, so that enum needs
        /// its full name here.
        /// </summary>
        public byte DayOfWeek { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<bool> SecondTimeInterval { get; set; }
        public Nullable<bool> BestTime { get; set; }
        public Nullable<int> DarokhaneAddressID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }
    
        public virtual DarokhaneAddress NpDarokhaneAddress { get; set; }
    }
}
