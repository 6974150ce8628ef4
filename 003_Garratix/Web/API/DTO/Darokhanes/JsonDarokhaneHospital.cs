/*
 * Link row joining a Darokhane to a hospital, with one combined insert/edit audit pair.
 */
using System;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneHospital : BaseJsonObject
    {
        public Int32 DarokhaneHospitalID { get; set; }
        public Int32 DarokhaneID { get; set; }
        public Int32 HospitalID { get; set; }
        public Int32? InsertEditDateID { get; set; }
        public Int32? InsertEditUserID { get; set; }
    }
}
