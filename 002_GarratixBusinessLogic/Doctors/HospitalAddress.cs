/*
 * Stores one address of a hospital, with optional location and route links. The address, postal
 * code and telephone are kept in private fields and returned through BaseStatic.ReplaceFunction on
 * read. LAT and LANG hold optional coordinates as doubles.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Hospitals;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
   public class HospitalAddress : BaseEntity
    {
        public int HospitalAddressID { get; set; }
        public int HospitalID { get; set; }
        public int? LocationID { get; set; }
        private string _Address;
        public string Address
        {
            get { return BaseStatic.ReplaceFunction(this._Address); }
            set { _Address = value; }
        }
        private string _PostCode;
        public string PostCode
        {
            get { return BaseStatic.ReplaceFunction(this._PostCode); }
            set { _PostCode = value; }
        }
        private string _Telephone;
        public string Telephone
        {
            get { return BaseStatic.ReplaceFunction(this._Telephone); }
            set { _Telephone = value; }
        }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public virtual Hospital NpHospital { get; set; }
        public virtual Location NpLocation { get; set; }
        public virtual ICollection<HospitalTime> NpHospitalTimes { get; set; }
        /// <summary>
        /// The two coordinates are nullable independently, so a row can hold one without the other;
        /// check both before treating them as a point.
        /// </summary>
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        public int? RouteID { get; set; }
        public virtual Route NpRoute { get; set; }
    }
}
