/*
 * Carries one line of a Darokhane file listing on top of BaseEntity. It holds a Type code, visit
 * and action plan dates as ready-made strings, the NemaiandeDisplayName, call type, address,
 * description and flags as text, and a nullable IsMissedCall.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - Darokhane] Class
    public partial class DarokhaneFileDetails : BaseEntity
    {
        #region [Info Class]
        public int Type { get; set; }
        public string VisitDateP { get; set; }
        public string NemaiandeDisplayName { get; set; }
        public string CallType_Per { get; set; }
        public string VisitAddress { get; set; }
        public string StartActionPlanDate { get; set; }
        public string EndActionPlanDate { get; set; }
        /// <summary>
        /// DarokhaneVisitID is a string here, not an int, so comparing it with integer ids needs a
        /// conversion.
        /// </summary>
        public string DarokhaneVisitID { get; set; }
        public string VisitDesc { get; set; }
        public string txtIsPubVisit { get; set; }
        public string txtAccLevel { get; set; }
        public bool? IsMissedCall { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - Darokhane] Class
}
