/*
 * Holds one product line of a doctor visit, keyed by DoctorVisitID, with optional company, brand
 * and product IDs, a tour pack number, a required visit level, several Dfn-ID answer fields and
 * counts, and audit IDs.
 */
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisitProductByUserTourDoctor 
    {

        public int DoctorVisitProductID { get; set; }
        public int DoctorVisitID { get; set; }
        public short? CompanyID { get; set; }
        public int? BrandID { get; set; }
        public int? ProductID { get; set; }
        public byte? TourVisitPackNum { get; set; }
        /// <summary>
        /// VisitLevelID is a non-nullable byte, so it is always present and reads as 0 if never
        /// assigned, unlike the optional fields around it.
        /// </summary>
        public byte VisitLevelID { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// The prescription and order counts are nullable ints, so zero and not given stay
        /// distinct.
        /// </summary>
        public int? DoctorPrescriptionNum { get; set; }
        public int? AwarenessDfnID { get; set; }
        public int? InterestDfnID { get; set; }
        public int? TrialDfnID { get; set; }
        public int? OrderCount { get; set; }
        public int? UseDfnID { get; set; }
    }
}
