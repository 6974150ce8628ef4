/*
 * Holds one hospital record tied to a doctor: the hospital's own details, its address and route,
 * audit IDs and optional coordinates. Every string property keeps the raw assigned text in a
 * private field and returns it through BaseStatic.ReplaceFunction on each read. A value read back
 * can therefore differ from the one assigned, and the transform runs again on every get rather
 * than once on set. Numeric and flag properties are plain auto-properties. HospitalsDoctor uses
 * the same property names without this read-time step.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class AllHospitalsDoctor : BaseEntity
    {
        /// <summary>
        /// HospitalID is a non-nullable int, so an instance whose ID is never set reports 0.
        /// DoctorID is nullable, so it can stay null when no doctor value is supplied.
        /// </summary>
        public int HospitalID { get; set; }
        public Nullable<int> DoctorID { get; set; }
        /// <summary>
        /// The backing fields hold untransformed text; only the public getters apply
        /// ReplaceFunction. Code inside this class that reads a field directly sees the raw value,
        /// not what callers see.
        /// </summary>
        private string _Name;
        public string Name
        {
            get
            {
                // The getter calls the transform on each access, so repeated reads of Name repeat
                // the call instead of reusing a stored result.
                return BaseStatic.ReplaceFunction(_Name);
            }
            set
            {
                _Name = value;
            }
        }
        private string _Chief;
        public string Chief
        {
            get
            {
                return BaseStatic.ReplaceFunction(_Chief);
            }
            set
            {
                _Chief = value;
            }
        }
        private string _ModirDakheli;

        public string ModirDakheli
        {
            get
            {
                return BaseStatic.ReplaceFunction(_ModirDakheli);
            }
            set
            {
                _ModirDakheli = value;
            }
        }
        private string _ModireMali;

        public string ModireMali
        {
            get
            {
                return BaseStatic.ReplaceFunction(_ModireMali);
            }
            set
            {
                _ModireMali = value;
            }
        }
        private string _ModirPoshtibani;

        public string ModirPoshtibani
        {
            get
            {
                return BaseStatic.ReplaceFunction(_ModirPoshtibani);
            }
            set
            {
                _ModirPoshtibani = value;
            }
        }
        private string _ModirEdari;

        public string ModirEdari
        {
            get
            {
                return BaseStatic.ReplaceFunction(_ModirEdari);
            }
            set
            {
                _ModirEdari = value;
            }
        }
        private string _ModirAmoozeshi;

        public string ModirAmoozeshi
        {
            get
            {
                return BaseStatic.ReplaceFunction(_ModirAmoozeshi);
            }
            set
            {
                _ModirAmoozeshi = value;
            }
        }
        private string _VabasteBe;

        public string VabasteBe
        {
            get
            {
                return BaseStatic.ReplaceFunction(_VabasteBe);
            }
            set
            {
                _VabasteBe = value;
            }
        }
        private string _SupervisionOffice;

        public string SupervisionOffice
        {
            get
            {
                return BaseStatic.ReplaceFunction(_SupervisionOffice);
            }
            set
            {
                _SupervisionOffice = value;
            }
        }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        /// <summary>
        /// TotalBedCount is held as text, not a number, so it passes through the same read-time
        /// transform, and any numeric use needs the caller to parse it.
        /// </summary>
        private string _TotalBedCount;

        public string TotalBedCount
        {
            get
            {
                return BaseStatic.ReplaceFunction(_TotalBedCount);
            }
            set
            {
                _TotalBedCount = value;
            }
        }
        private string _WebSite;

        public string WebSite
        {
            get
            {
                return BaseStatic.ReplaceFunction(_WebSite);
            }
            set
            {
                _WebSite = value;
            }
        }
        private string _Description;

        public string Description
        {
            get
            {
                return BaseStatic.ReplaceFunction(_Description);
            }
            set
            {
                _Description = value;
            }
        }
        /// <summary>
        /// Insert and edit audit values, dates included, are kept as nullable integer IDs rather
        /// than DateTime values.
        /// </summary>
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public Nullable<int> LocationID { get; set; }
        /// <summary>
        /// HospitalAddressID is a plain int here, unlike LocationID and RouteID, so an instance
        /// whose address ID is never assigned reports 0 rather than null.
        /// </summary>
        public int HospitalAddressID { get; set; }
        private string _HospitalAddress;

        public string HospitalAddress
        {
            get
            {
                return BaseStatic.ReplaceFunction(_HospitalAddress);
            }
            set
            {
                _HospitalAddress = value;
            }
        }
        private string _HospitalAddressLocation;

        public string HospitalAddressLocation
        {
            get
            {
                return BaseStatic.ReplaceFunction(_HospitalAddressLocation);
            }
            set
            {
                _HospitalAddressLocation = value;
            }
        }
        private string _PostCode;

        public string PostCode
        {
            get
            {
                return BaseStatic.ReplaceFunction(_PostCode);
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
                return BaseStatic.ReplaceFunction(_Telephone);
            }
            set
            {
                _Telephone = value;
            }
        }
        public Nullable<int> RouteID { get; set; }
        private string _RouteName;

        public string RouteName
        {
            get
            {
                return BaseStatic.ReplaceFunction(_RouteName);
            }
            set
            {
                _RouteName = value;
            }
        }
        /// <summary>
        /// LAT and LANG are nullable doubles, so a missing coordinate stays null instead of
        /// becoming 0.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

    }
}
