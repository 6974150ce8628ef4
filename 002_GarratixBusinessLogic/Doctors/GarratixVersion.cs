/*
 * Holds one version record: an overall version string, an app type, an insert time, version
 * strings for each part, a version number, an account user name and a signature kept as raw bytes.
 */
using System;
using System.Data.Entity;

namespace Garratix.BusinessLogic.Doctors
{
    public class GarratixVersion : BaseEntity
    {
        public int GarratixVersionID { get; set; }
        public string VersionNo { get; set; }
        public Nullable<decimal> AppType { get; set; }
        public Nullable<System.DateTime> InsertDateTime { get; set; }
        public string VersionNo_Core { get; set; }
        public string VersionNo_Web { get; set; }
        public string VersionNo_Script { get; set; }
        public string VersionNo_Report { get; set; }
        public string VersionNo_Android { get; set; }
        public string VersionNumber { get; set; }
        public string AccountUsername { get; set; }
        public byte[] Signature { get; set; }
    }
}
