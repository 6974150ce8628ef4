/*
 * Attaches a VisitDesc text to one doctor on one visit date, identified by DoctorID and
 * VisitDateID, on top of BaseEntity.
 */
namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] Class DoctorVisitDesc
    public partial class DoctorVisitDesc : BaseEntity
    {
        #region [Info Class]
        public int DoctorID { get; set; }
        public int VisitDateID { get; set; }
        public string VisitDesc { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor] Class DoctorVisitDesc
}
