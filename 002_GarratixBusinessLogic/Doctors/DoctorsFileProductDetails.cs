/*
 * Carries one product line for selection: ProductID, Name, DisplayName, a PFullDate string and
 * AdoptionName_En. It does not derive from BaseEntity.
 */
namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - file] Class For Select
    public partial class DoctorsFileProductDetails
    {
        #region [Info Class]
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PFullDate { get; set; }
        public string AdoptionName_En { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - file] Class For Select
}
