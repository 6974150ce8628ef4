/*
 * Carries one doctor search row: a DoctorID plus display name, Nezam, skill name and address. Each
 * of the four strings is stored exactly as set and returned through BaseStatic.ReplaceFunction on
 * every read, so the getter, not the setter, shapes what callers receive.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - Doctor] سرچ دکتر از تب جستجو
    public partial class DoctorSearch_Tab
    {
        /// <summary>
        /// DoctorID is the only member returned unchanged.
        /// </summary>
        public int DoctorID { get; set; }
        private string _DisplayName;
        public string DisplayName
        {
            get { return BaseStatic.ReplaceFunction(_DisplayName); }
            set { _DisplayName = value; }
        }
        private string _Nezam;
        public string Nezam
        {
            get { return BaseStatic.ReplaceFunction(_Nezam); }
            set { _Nezam = value; }
        }
        private string _SkillName;
        public string SkillName
        {
            get { return BaseStatic.ReplaceFunction(_SkillName); }
            set { _SkillName = value; }
        }
        private string _Address;
        public string Address
        {
            get { return BaseStatic.ReplaceFunction(_Address); }
            set { _Address = value; }
        }
    }
    #endregion [1 - Doctor] سرچ دکتر از تب جستجو
}
