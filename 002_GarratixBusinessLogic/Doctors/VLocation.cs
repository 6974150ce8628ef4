/*
 * Flattened location row: its own name and tree codes, then one ID and name pair per hierarchy
 * level from country down to Mahaleh. Callers can read the whole path without following parent
 * links.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class VLocation
    {
        #region ScalarProperty
        public int LocationID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a top-level location has no parent; TreeCode and ParentTreeCode carry the
        /// same relationship as strings.
        /// </summary>
        public Nullable<int> ParentID { get; set; }
        public string ParentTreeCode { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// Byte, so values are limited to 0–255.
        /// </summary>
        public Nullable<byte> Code { get; set; }
        public Nullable<int> PID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Each level ID is nullable, so a location that stops above a level leaves that level's ID
        /// and name empty.
        /// </summary>
        public Nullable<int> CountryID { get; set; }
        public Nullable<int> ProvinceID { get; set; }
        public Nullable<int> BigCityID { get; set; }
        public Nullable<int> CityID { get; set; }
        public Nullable<int> MantaghehID { get; set; }
        public Nullable<int> NahiehID { get; set; }
        public Nullable<int> MahalehID { get; set; }
        public string CountryName { get; set; }
        public string ProvinceName { get; set; }
        public string BigCityName { get; set; }
        public string CityName { get; set; }
        public string MantaghehName { get; set; }
        public string NahiehName { get; set; }
        public string MahalehName { get; set; }
        /// <summary>
        /// PID-prefixed values exist only for the country, province, big city and city levels, not
        /// for the lower ones.
        /// </summary>
        public Nullable<int> PIDCountry { get; set; }
        public Nullable<int> PIDProvince { get; set; }
        public Nullable<int> PIDBigCity { get; set; }
        public Nullable<int> PIDCity { get; set; }
        /// <summary>
        /// Stored text; nothing here builds it from the level names.
        /// </summary>
        public string LocationText { get; set; }
        public bool IsActive { get; set; }
        #endregion
    }
}
