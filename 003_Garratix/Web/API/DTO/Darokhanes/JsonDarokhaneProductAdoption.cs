/*
 * Records one product adoption for a Darokhane. Every reference, including DarokhaneID and
 * ProductID, is nullable, so only the row's own ID is always present. Audit uses one combined
 * insert/edit pair.
 */
using System;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneProductAdoption : BaseJsonObject
    {
        public Int32 DarokhaneProductAdoptionID { get; set; }
        public Int32? DarokhaneID { get; set; }
        public Int32? ProductID { get; set; }
        public Int32? ProductAdoptionID { get; set; }
        public Int32? UserID { get; set; }
        public Int32? AdoptionDateID { get; set; }
        public Int32? InsertEditDateID { get; set; }
        public Int32? InsertEditUserID { get; set; }
    }
}
