/*
 * Ties a doctor to a product adoption entry. The product, adoption entry, user and adoption date
 * are optional nullable IDs. Each relation ID, doctor included, has a matching navigation
 * property, and the InsertEdit pair serves as audit fields.
 */
namespace Garratix.BusinessLogic.Doctors
{
  public  class DoctorProductAdoption
    {
        public int DoctorProductAdoptionID { get; set; }
        public int DoctorID { get; set; }
        public int? ProductID { get; set; }
        public int? ProductAdoptionID { get; set; }
        public int? UserID { get; set; }
        public int? AdoptionDateID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public virtual Date NpDate { get; set; }
        public virtual Doctor NpDoctor { get; set; }
        public virtual Product NpProduct { get; set; }
        public virtual ProductAdoption NpProductAdoption { get; set; }
        public virtual Profile.User NpUser { get; set; }
    }
}
