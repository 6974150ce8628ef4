using System;

namespace Garratix.BusinessLogic.Doctors
{
    /// <summary>
    /// Flattened read shape for one doctor–product adoption. Each reference ID sits next to its
    /// display text, and there are no navigation properties.
    /// </summary>
    public class VDoctorProductAdoption
    {
        #region ScalarProperty
        public int DoctorProductAdoptionID { get; set; }
        public Nullable<int> DoctorID { get; set; }
        public string DisplayName { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductName { get; set; }
        public Nullable<int> ProductAdoptionID { get; set; }
        public string AdoptionName_En { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Namayande { get; set; }
        /// <summary>
        /// The date ID is paired with PFullDate, the text form of that date from the Date row.
        /// </summary>
        public Nullable<int> AdoptionDateID { get; set; }
        public string PFullDate { get; set; }
        #endregion
    }
}
