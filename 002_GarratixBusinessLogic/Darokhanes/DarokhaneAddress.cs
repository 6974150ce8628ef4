/*
 * DarokhaneAddress is an entity for one address row owned by a Darokhane through DarokhaneID, with
 * optional location, route and coordinate values and a collection of time entries. Address and
 * PostCode pass their stored text through BaseStatic.ReplaceFunction on every read.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneAddress : BaseEntity
    {
        public int DarokhaneAddressID { get; set; }

        /// <summary>
        /// Non-nullable, so every address row must name its owning Darokhane; NpDarokhane is the
        /// matching reference.
        /// </summary>
        public int DarokhaneID { get; set; }

        public Nullable<int> LocationID { get; set; }

        private string _Address;
        public string Address { get { return BaseStatic.ReplaceFunction(_Address); } set { _Address = value; } }

        private string _PostCode;
        public string PostCode { get { return BaseStatic.ReplaceFunction(_PostCode); } set { _PostCode = value; } }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Nullable doubles, so an address may be saved without coordinates.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> DarokhaneHospitalTogglingCode { get; set; }
        public Nullable<int> RouteID { get; set; }

        #region Navigation Properties

        public virtual Darokhane NpDarokhane { get; set; }

        public virtual Location NpLocation { get; set; }

        public virtual ICollection<DarokhaneTime> NpDarokhaneTimes { get; set; }

        public virtual Hospital NpHospital { get; set; }

        public virtual Route NpRoute { get; set; }

        #endregion
    }
}
