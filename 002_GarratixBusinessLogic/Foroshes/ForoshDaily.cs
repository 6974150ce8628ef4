/*
 * Defines ForoshDaily, a BaseEntity row of MojoodiNum and the Mojodi_DarRah, Mojodi_Zayeat and
 * Mojodi_AzadNashode counts for one product and PakhshMarkaz on a ForoshDateID, with batch,
 * expiry, ImportType and a ForoshDailyImportStagingID reference.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Foroshes
{
    public class ForoshDaily : BaseEntity
    {
        public int ForoshDailyID { get; set; }
        /// <summary>
        /// Every field except ForoshDailyID is either nullable or a string, so a row can be stored
        /// with no PakhshMarkaz, product or date set.
        /// </summary>
        public Nullable<int> PakhshMarkazID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductCode { get; set; }
        public Nullable<int> ForoshDateID { get; set; }
        public Nullable<int> MojoodiNum { get; set; }
        public Nullable<int> Mojodi_DarRah { get; set; }
        public Nullable<int> Mojodi_Zayeat { get; set; }
        public Nullable<int> Mojodi_AzadNashode { get; set; }
        public Nullable<int> ExpireDateID { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<int> ImportType { get; set; }
        public Nullable<int> ForoshDailyImportStagingID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public virtual Date NpDate { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual Product NpProduct { get; set; }
    }
}
