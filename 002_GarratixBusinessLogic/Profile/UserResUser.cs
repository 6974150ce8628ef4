/*
 * Links one user to nullable Sazman, SazmanMarkaz, Department and RefUserID ids, with insert
 * stamps and two separate User references.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResUser
    {
        public int UserResUserID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> SazmanID { get; set; }
        public Nullable<int> SazmanMarkazID { get; set; }
        /// <summary>
        /// DepartmentID is a short, unlike the int ids beside it, so it cannot hold values above
        /// 32767.
        /// </summary>
        public Nullable<short> DepartmentID { get; set; }
        public Nullable<int> RefUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual Department NpDepartment { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual User NpUser { get; set; }
        public virtual User NpRefUser { get; set; }
    }
}
