/*
 * Darokhane is an entity holding one record's scalar columns, three image byte arrays, audit IDs
 * and navigation collections that tie it to addresses, doctors, contact info, visits, sales and
 * other related rows. Most string properties keep a private backing field and pass it through
 * BaseStatic.ReplaceFunction on every read, while the setters store the assigned value unchanged,
 * so text read back may differ from what was written. DarokhaneAddress and
 * DarokhaneAddressLocation are plain auto-properties and skip that pass.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Darokhanes
{

    public class Darokhane : BaseEntity
    {
        /// <summary>
        /// Integer key of the record; DarokhaneAddress rows refer back to it through their own
        /// DarokhaneID.
        /// </summary>
        public int DarokhaneID { get; set; }

        private string _Name;
        /// <summary>
        /// The getter applies BaseStatic.ReplaceFunction on each read rather than once on
        /// assignment, so any change to that function alters every later read, including values
        /// already stored; the same pattern repeats for the other wrapped strings below.
        /// </summary>
        public string Name { get { return BaseStatic.ReplaceFunction(_Name); } set { _Name = value; } }

        private string _Moases;
        public string Moases { get { return BaseStatic.ReplaceFunction(_Moases); } set { _Moases = value; } }

        private string _MasoleFani;
        public string MasoleFani { get { return BaseStatic.ReplaceFunction(_MasoleFani); } set { _MasoleFani = value; } }

        private string _ModireKharid;
        public string ModireKharid { get { return BaseStatic.ReplaceFunction(_ModireKharid); } set { _ModireKharid = value; } }

        private string _MasoleForosh;
        public string MasoleForosh { get { return BaseStatic.ReplaceFunction(_MasoleForosh); } set { _MasoleForosh = value; } }

        /// <summary>
        /// Nullable IDs, where null means no value is recorded.
        /// </summary>
        public Nullable<int> GradeID { get; set; }
        /// <summary>
        /// Three-state flag of true, false or null, so callers must decide how null is treated
        /// rather than assume it means false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<long> DarokhaneTypeDfnID { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        /// <summary>
        /// Raw image bytes with no size limit enforced here; null when no image is stored.
        /// </summary>
        public byte[] Image1 { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        private string _DarokhaneDesc;
        public string DarokhaneDesc { get { return BaseStatic.ReplaceFunction(_DarokhaneDesc); } set { _DarokhaneDesc = value; } }

        private string _DataDesc;
        public string DataDesc { get { return BaseStatic.ReplaceFunction(_DataDesc); } set { _DataDesc = value; } }

        public Nullable<int> ReplaceDarokhaneID { get; set; }

        private string _WebSite;
        public string WebSite { get { return BaseStatic.ReplaceFunction(_WebSite); } set { _WebSite = value; } }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Held as bytes rather than text, and unlike the string columns it is not passed through
        /// ReplaceFunction.
        /// </summary>
        public byte[] EconomicCodeEn { get; set; }
        private string _Seller;
        public string Seller { get { return BaseStatic.ReplaceFunction(_Seller); } set { _Seller = value; } }

        private string _Malek;
        public string Malek { get { return BaseStatic.ReplaceFunction(_Malek); } set { _Malek = value; } }

        public Nullable<int> DarokhaneID_TELLEVELData { get; set; }

        /// <summary>
        /// Plain auto-property with no ReplaceFunction pass, unlike most strings in this class.
        /// </summary>
        public string DarokhaneAddress { get; set; }

        public string DarokhaneAddressLocation { get; set; }

        #region Navigation Properties

        /// <summary>
        /// Navigation members are virtual, which lets Entity Framework proxies override them for
        /// lazy loading; collections may be null until loaded or assigned, so check before
        /// enumerating.
        /// </summary>
        public virtual ICollection<DarokhaneAddress> NpDarokhaneAddresses { get; set; }
      
        public virtual ICollection<Doctors.DarokhaneDoctor> NpDarokhaneDoctors { get; set; }
      
        public virtual ICollection<DarokhaneContactInfo> NpDarokhaneContactInfoes { get; set; }
      
        public virtual ICollection<DarokhaneHamayesh> NpDarokhaneHamayeshs { get; set; }
      
        public virtual ICollection<DarokhaneHospital> NpDarokhaneHospitals { get; set; }
      
        public virtual ICollection<DarokhanePakhshCode> NpDarokhanePakhshCodes { get; set; }
      
        public virtual ICollection<DarokhaneProductAdoption> NpDarokhaneProductAdoptions { get; set; }
      
        public virtual ICollection<DarokhaneTradeZone> NpDarokhaneTradeZones { get; set; }
      
        public virtual ICollection<DarokhaneVisit> NpDarokhaneVisits { get; set; }
      
        public virtual ICollection<FavoriteDarokhane> NpFavoriteDarokhanes { get; set; }
      
        /// <summary>
        /// Single references, null when the related row is absent or not loaded.
        /// </summary>
        public virtual Definition NpDefinition { get; set; }
      
        public virtual TblActionType NpActionType { get; set; }
      
        public virtual Grade NpGrade { get; set; }
      
        public virtual ICollection<DarokhaneVisitFrequencyCalc> NpDarokhaneVisitFrequencyCalcs { get; set; }
      
        public virtual ICollection<Foroshes.Forosh> NpForoshes { get; set; }
      
        public virtual ICollection<DarokhaneDepartmentGrade> NpDarokhaneDepartmentGrades { get; set; }
      
        public virtual ICollection<RFM> NpRFMs { get; set; }

        #endregion
    }
}
