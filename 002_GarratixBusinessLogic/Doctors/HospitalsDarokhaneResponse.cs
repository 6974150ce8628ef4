/*
 * HospitalsDarokhane is a flattened row combining one hospital's details with one of its
 * addresses, route and location text, plus an optional DarokhaneID linking it to a Darokhane. Its
 * strings are plain auto-properties without the ReplaceFunction pass.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class HospitalsDarokhane : BaseEntity
    {
        public int HospitalID { get; set; }

        public string Name { get; set; }

        public string Chief { get; set; }

        public string ModirDakheli { get; set; }

        public string ModireMali { get; set; }

        public string ModirPoshtibani { get; set; }

        public string ModirEdari { get; set; }

        public string ModirAmoozeshi { get; set; }

        public string VabasteBe { get; set; }

        public string SupervisionOffice { get; set; }

        public Nullable<bool> IsActive { get; set; }

        public Nullable<int> ActionTypeID { get; set; }

        /// <summary>
        /// TotalBedCount is a string rather than a number, so callers must parse it before any
        /// arithmetic and handle non-numeric text.
        /// </summary>
        public String TotalBedCount { get; set; }

        public string WebSite { get; set; }

        public string Description { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public Nullable<int> LocationID { get; set; }
        /// <summary>
        /// HospitalAddressID is non-nullable, so a row always carries an address ID even when
        /// LocationID and RouteID are null.
        /// </summary>
        public int HospitalAddressID { get; set; }
        public string HospitalAddress { get; set; }
        public string HospitalAddressLocation { get; set; }
        public string PostCode { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> RouteID { get; set; }
        public string RouteName { get; set; }

        public Nullable<int> DarokhaneID { get; set; }
    }
}
