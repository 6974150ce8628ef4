/*
 * Carries a user account and profile: identity and name fields, credentials, contact details,
 * department, flags and audit IDs. Display strings for type and department follow, and nested
 * collections come last. UserWorkDay and the resource and object tree lists use types from
 * Garratix.API.DTO.Profile, so one JsonUser can hold a whole work-day and permission picture in a
 * single payload. Among the marked strings, only ChartCode is non-nillable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Garratix.API.DTO.Profile;

namespace Garratix.Web.API.DTO.Profile
{
    public class JsonUser : BaseJsonObject
    {
        public int UserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string FName { get; set; }
        [XmlElement(IsNullable = true)]
        public string LName { get; set; }
        [XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        public Nullable<bool> Gender { get; set; }
        [XmlElement(IsNullable = true)]
        public string PersonelCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string UserName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Pass { get; set; }
        [XmlElement(IsNullable = true)]
        public string BirthDateP { get; set; }
        /// <summary>
        /// UserTypeID is a non-nullable byte, so it must fit 0 to 255 and reads 0 when absent.
        /// </summary>
        public byte UserTypeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Email { get; set; }
        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        [XmlElement(IsNullable = true)]
        public string Address { get; set; }
        public short DepartmentID { get; set; }
        /// <summary>
        /// IsNullable = false makes XmlSerializer leave the ChartCode element out when the value is
        /// null, instead of writing xsi:nil.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string ChartCode { get; set; }
        /// <summary>
        /// IsActive is a plain bool, unlike most flags here, so it is never null and defaults to
        /// false.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<bool> IsAppUser { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<bool> IsActionPlan { get; set; }
        public Nullable<bool> MustChangePass { get; set; }
        /// <summary>
        /// EmploymentEndDate is a nullable int, not a DateTime.
        /// </summary>
        public Nullable<int> EmploymentEndDate { get; set; }

        public string UserTypeStr { get; set; }
        public string DepartmentStr { get; set; }
        
        public string UserDoubleVisit { get; set; }
        public string UserSMSUser { get; set; }
        /// <summary>
        /// PrimaryLocationIds is a single string, not a list.
        /// </summary>
        public string PrimaryLocationIds { get; set; }

        // لیست
        public JsonUserWorkDay UserWorkDay { get; set; }
        /// <summary>
        /// This class declares no constructor or initializer for these collections, so they stay
        /// null until a caller assigns them.
        /// </summary>
        public List<JsonUserResourceTree> UserResources { get; set; }
        public List<JsonUserObjectTree> UserObjects { get; set; }
        /// <summary>
        /// UserReports and NpDeviceUserGetInfoHistory reuse the JsonUserObjectTree type, the same
        /// as UserObjects.
        /// </summary>
        public List<JsonUserObjectTree> UserReports { get; set; }
        public List<JsonUserObjectTree> NpDeviceUserGetInfoHistory { get; set; }
    }
}
