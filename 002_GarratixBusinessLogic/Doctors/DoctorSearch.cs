namespace Garratix.BusinessLogic.Doctors
{
  /// <summary>
  /// This is a flat search result row, not a BaseEntity. Dates come both as int IDs and as
  /// preformatted strings such as PFullDate_Insert and PFullDate_Edit.
  /// </summary>
  public  class DoctorSearch
    {
        public int DoctorID { get; set; }
        public string DisplayName { get; set; }
        public string Nezam { get; set; }
        public string DoctorGradeName { get; set; }
        public bool? IsActiveGrade { get; set; }
        public string ActionTypeName { get; set; }
        public string DoctorSkills { get; set; }
        public string DocDesc { get; set; }
        public string DoctorMobile { get; set; }

        /// <summary>
        /// UserFavorited and HasFavorite are separate nullable ints, and nothing in this class ties
        /// one to the other.
        /// </summary>
        public int? UserFavorited { get; set; }
        public int? LastVisitDateID { get; set; }
        public int? LastActionPlanDateID { get; set; }
        public string RegistInfo { get; set; }
        public string DisPlayName_Insert { get; set; }
        public string DisPlayName_Edit { get; set; }
        public string PFullDate_Insert { get; set; }
        public string PFullDate_Edit { get; set; }
        public string FrequencyResult { get; set; }

        public int? HasFavorite { get; set; } //نشان میدهد که این رکورد علاقه مندی این کاربر می باشد یا خیر
        public int? HasMissedCall { get; set; } //نشان میدهد که برای این رکورد تماس جواب داده نشده است
        public bool? IsActive { get; set; }
        public int TotalCount { get; set; }//نشان میدهد که در مجموع چند دکتو این شرایط فرد به دست می آید
    }
}
