/*
 * Describes a hospital whose name, staff heads, affiliation, supervision office, bed count, web
 * site and description are text held in private backing fields. Each public getter returns the
 * stored value after BaseStatic.ReplaceFunction, and each setter stores its input unchanged. A
 * nullable action type ID pairs with NpActionType, and separate insert and edit ID pairs record
 * changes. Nine navigation collections link the hospital to doctors, visits, addresses, Darokhane
 * links, favorites, contacts, sections, trade zones and times.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Hospitals;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
  public class Hospital : BaseEntity
    {
        public int HospitalID { get; set; }
        /// <summary>
        /// Every text property follows this pattern: the value is kept exactly as assigned and the
        /// conversion runs on each read. Repeated gets rerun ReplaceFunction, and the raw text is
        /// not reachable from outside the class.
        /// </summary>
        private string _Name;
        public string Name
        {
            // Because the conversion happens in the getter, anything that serializes or compares
            // Name sees the converted text, not what was assigned.
            get { return BaseStatic.ReplaceFunction(this._Name); }
            set { _Name = value; }
        }
        private string _Chief;
        public string Chief
        {
            get { return BaseStatic.ReplaceFunction(this._Chief); }
            set { _Chief = value; }
        }
        private string _ModirDakheli;
        public string ModirDakheli
        {
            get { return BaseStatic.ReplaceFunction(this._ModirDakheli); }
            set { _ModirDakheli = value; }
        }
        private string _ModireMali;
        public string ModireMali
        {
            get { return BaseStatic.ReplaceFunction(this._ModireMali); }
            set { _ModireMali = value; }
        }
        private string _ModirPoshtibani;
        public string ModirPoshtibani
        {
            get { return BaseStatic.ReplaceFunction(this._ModirPoshtibani); }
            set { _ModirPoshtibani = value; }
        }
        private string _ModirEdari;
        public string ModirEdari
        {
            get { return BaseStatic.ReplaceFunction(this._ModirEdari); }
            set { _ModirEdari = value; }
        }
        private string _ModirAmoozeshi;
        public string ModirAmoozeshi
        {
            get { return BaseStatic.ReplaceFunction(this._ModirAmoozeshi); }
            set { _ModirAmoozeshi = value; }
        }
        private string _VabasteBe;
        public string VabasteBe
        {
            get { return BaseStatic.ReplaceFunction(this._VabasteBe); }
            set { _VabasteBe = value; }
        }
        private string _SupervisionOffice;
        public string SupervisionOffice
        {
            get { return BaseStatic.ReplaceFunction(this._SupervisionOffice); }
            set { _SupervisionOffice = value; }
        }
        /// <summary>
        /// Nullable, so a hospital can be active, inactive or unset, and any code filtering on it
        /// has to decide how to treat null.
        /// </summary>
        public bool? IsActive { get; set; }
        public int? ActionTypeID { get; set; }
        private string _TotalBedCount;
        /// <summary>
        /// The bed count is stored as text and passes through ReplaceFunction like the other
        /// strings. Numeric use needs parsing that copes with null or non-numeric values.
        /// </summary>
        public string TotalBedCount
        {
            get { return BaseStatic.ReplaceFunction(this._TotalBedCount); }
            set { _TotalBedCount = value; }
        }
        private string _WebSite;
        public string WebSite
        {
            get { return BaseStatic.ReplaceFunction(this._WebSite); }
            set { _WebSite = value; }
        }
        private string _Description;
        public string Description
        {
            get { return BaseStatic.ReplaceFunction(this._Description); }
            set { _Description = value; }
        }
        /// <summary>
        /// Insert and edit are tracked as separate date and user pairs, unlike entities in this
        /// namespace that use a single InsertEditDateID.
        /// </summary>
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Navigation counterpart of ActionTypeID.
        /// </summary>
        public virtual TblActionType NpActionType { get; set; }
        public virtual ICollection<DoctorHospital> NpDoctorHospitals { get; set; }
        public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
        public virtual ICollection<HospitalAddress> NpHospitalAddresses { get; set; }
        public virtual ICollection<DarokhaneHospital> NpDarokhaneHospitals { get; set; }
        public virtual ICollection<FavoriteHospital> NpFavoriteHospitals { get; set; }
        public virtual ICollection<HospitalContactInfo> NpHospitalContactInfos { get; set; }
        public virtual ICollection<HospitalSection> NpHospitalSections { get; set; }
        public virtual ICollection<HospitalTradeZone> NpHospitalTradeZones { get; set; }
        public virtual ICollection<HospitalTime> NpHospitalTimes { get; set; }
    }
}
