/*
 * Holds one address row for a doctor: address text, post code and telephone, an optional location
 * and route, two optional doubles named LAT and LANG, and insert and edit audit fields. It also
 * has navigation properties to the doctor, location, route and this address's DoctorTime rows. The
 * three text properties store whatever is assigned but return it through
 * BaseStatic.ReplaceFunction on every read.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorAddress : BaseEntity
    {
        public int DoctorAddressID
        {
            get; set;
        }
        public int DoctorID
        {
            get; set;
        }
        public int? LocationID
        {
            get; set;
        }
        private string _Address;
        /// <summary>
        /// The getter passes the stored text through BaseStatic.ReplaceFunction on each read, so
        /// the value read back is that function's output and need not equal the raw string that was
        /// set; PostCode and Telephone below work the same way.
        /// </summary>
        public string Address
        {
            get
            {
                return BaseStatic.ReplaceFunction(this._Address);
            }
            set
            {
                _Address = value;
            }
        }
        private string _PostCode;
        public string PostCode
        {
            get
            {
                return BaseStatic.ReplaceFunction(this._PostCode);
            }
            set
            {
                _PostCode = value;
            }
        }
        private string _Telephone;
        public string Telephone
        {
            get
            {
                return BaseStatic.ReplaceFunction(this._Telephone);
            }
            set
            {
                _Telephone = value;
            }
        }
        public int? InsertDateID
        {
            get; set;
        }
        public int? InsertUserID
        {
            get; set;
        }
        public int? EditDateID
        {
            get; set;
        }
        public int? EditUserID
        {
            get; set;
        }
        public double? LAT
        {
            get; set;
        }
        public double? LANG
        {
            get; set;
        }
        public int? RouteID
        {
            get; set;
        }

        public virtual Doctor NpDoctor
        {
            get; set;
        }
        public virtual Location NpLocation
        {
            get; set;
        }
        public virtual ICollection<DoctorTime> NpDoctorTimes
        {
            get; set;
        }
        public virtual Route NpRoute
        {
            get; set;
        }
    }
}
