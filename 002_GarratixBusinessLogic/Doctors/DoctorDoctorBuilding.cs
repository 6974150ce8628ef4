/*
 * Links one doctor to one building, adds a DetailAddress for that pairing and keeps one combined
 * insert/edit audit pair; navigation properties reach both ends.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorDoctorBuilding : BaseEntity
    {
        public int DoctorDoctorBuildingID
        {
            get; set;
        }
        public int DoctorID
        {
            get; set;
        }
        public int DoctorBuildingID
        {
            get; set;
        }
        /// <summary>
        /// Public backing store for DetailAddress: reading this gives the raw assigned text, while
        /// DetailAddress returns the same value after BaseStatic.ReplaceFunction.
        /// </summary>
        public string _DetailAddress
        {
            get; set;
        }
        public string DetailAddress
        {
            get
            {
                return BaseStatic.ReplaceFunction(this._DetailAddress);
            }
            set
            {
                this._DetailAddress = value;
            }
        }
        public int? InsertEditDateID
        {
            get; set;
        }
        public int? InsertEditUserID
        {
            get; set;
        }

        public virtual DoctorBuilding NpDoctorBuilding
        {
            get; set;
        }
        public virtual Doctor NpDoctor
        {
            get; set;
        }
    }
}
