/*
 * Stores one piece of contact information for a doctor as free text, with optional byte codes for
 * contact type, personnel type and permission type, an optional user, and one combined insert/edit
 * audit pair. ContactInfo is a plain property and is not passed through
 * BaseStatic.ReplaceFunction.
 */
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorContactInfo : BaseEntity
    {
        public int DoctorContactInfoID
        {
            get; set;
        }
        public int DoctorID
        {
            get; set;
        }
        public byte? DoctorPersonnelTypeID
        {
            get; set;
        }
        public int? UserID
        {
            get; set;
        }
        public string ContactInfo
        {
            get; set;
        }
        public byte? ContactType
        {
            get; set;
        }
        public byte? PermissionTypeID
        {
            get; set;
        }
        public int? InsertEditDateID
        {
            get; set;
        }
        public int? InsertEditUserID
        {
            get; set;
        }

        public virtual Doctor NpDoctor
        {
            get; set;
        }
    }
}
