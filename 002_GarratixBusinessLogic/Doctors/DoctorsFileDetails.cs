/*
 * Carries one line of a doctor file listing on top of BaseEntity. It holds a Type code, visit and
 * action plan dates as ready-made strings, NemaiandeDisplayName, SkillFullName, call type,
 * address, visit id and description as text, and a nullable IsMissedCall.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] Class
    public partial class DoctorsFileDetails : BaseEntity
    {
        #region [Info Class]
        public int Type { get; set; }
        public string VisitDateP { get; set; }
        public string NemaiandeDisplayName { get; set; }
        public string txtIsPubVisit { get; set; }
        public string SkillFullName { get; set; }
        public string txtAccLevel { get; set; }
        public string CallType_Per { get; set; }
        public string VisitAddress { get; set; }
        public string StartActionPlanDate { get; set; }
        public string EndActionPlanDate { get; set; }
        /// <summary>
        /// DoctorVisitID is held as a string, not an int.
        /// </summary>
        public string DoctorVisitID { get; set; }
        public string VisitDesc { get; set; }
        public bool? IsMissedCall { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor] Class
}
