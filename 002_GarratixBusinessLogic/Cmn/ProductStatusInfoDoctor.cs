/*
 * Uses the same six-property layout as ProductStatusInfoDarokhane, with EName, PName, int? Width
 * and bool? Visible, IsForce and History. It covers five groups: Awareness, Use, Trial, Interest
 * and DoctorOrder.
 */
using System.Web;

namespace Garratix.BusinessLogic.Cmn
{
    public class ProductStatusInfoDoctor
    {
        /// <summary>
        /// Every member is nullable or a string, so a new instance starts with all labels, widths
        /// and flags null.
        /// </summary>
        public string AwarenessEName { get; set; }
        public string AwarenessPName { get; set; }
        public int? AwarenessWidth { get; set; }
        public bool? AwarenessVisible { get; set; }
        public bool? AwarenessIsForce { get; set; }
        public bool? AwarenessHistory { get; set; }
        public string UseEName { get; set; }
        public string UsePName { get; set; }
        public int? UseWidth { get; set; }
        public bool? UseVisible { get; set; }
        public bool? UseIsForce { get; set; }
        public bool? UseHistory { get; set; }
        public string TrialEName { get; set; }
        public string TrialPName { get; set; }
        public int? TrialWidth { get; set; }
        public bool? TrialVisible { get; set; }
        public bool? TrialIsForce { get; set; }
        public bool? TrialHistory { get; set; }
        /// <summary>
        /// Interest is the only group name this class shares with ProductStatusInfoDarokhane.
        /// </summary>
        public string InterestEName { get; set; }
        public string InterestPName { get; set; }
        public int? InterestWidth { get; set; }
        public bool? InterestVisible { get; set; }
        public bool? InterestIsForce { get; set; }
        public bool? InterestHistory { get; set; }
        public string DoctorOrderEName { get; set; }
        public string DoctorOrderPName { get; set; }
        public int? DoctorOrderWidth { get; set; }
        public bool? DoctorOrderVisible { get; set; }
        public bool? DoctorOrderIsForce { get; set; }
        public bool? DoctorOrderHistory { get; set; }
    }
}
