/*
 * A role resource record with its name, active flag, audit stamp and one WhereIn string for each
 * resource kind.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonRoleRes
    {
       
        public int RoleResID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Each WhereIn property below is a plain string that the class holds as given, with no
        /// parsing or validation, so its format is set by whatever code fills it.
        /// </summary>
        public string AnbarGhesmatWhereIn { get; set; }
        public string AnbarTypeWhereIn { get; set; }
        public string AnbarWhereIn { get; set; }
        public string BrandWhereIn { get; set; }
        public string CompanyWhereIn { get; set; }
        public string DepartmentWhereIn { get; set; }
        public string FormTypeWhereIn { get; set; }
        public string FormWhereIn { get; set; }
        public string LocationWhereIn { get; set; }
        public string PakhshMarkazWhereIn { get; set; }
        public string PakhshWhereIn { get; set; }
        public string ProductGroupWhereIn { get; set; }
        public string ProductWhereIn { get; set; }
        public string PubProductTypeWhereIn { get; set; }
        public string PubProductWhereIn { get; set; }
        public string SazmanMarkazWhereIn { get; set; }
        public string SazmanWhereIn { get; set; }
        public string SkillWhereIn { get; set; }
        public string TourWhereIn { get; set; }
        public string UserWhereIn { get; set; }
        /// <summary>
        /// A single audit pair shared by insert and edit, unlike the separate Insert and Edit
        /// fields of other records.
        /// </summary>
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
