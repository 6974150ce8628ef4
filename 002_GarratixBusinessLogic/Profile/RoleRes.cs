/*
 * Named role with an active flag, nullable audit fields and one pair of strings per kind of
 * record, from departments and users to products and tours. Each pair has a Where form and a
 * WhereIn form. There are twenty kinds, so the class holds forty such strings. None of them is
 * parsed or checked here, so callers own their content.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Base;

namespace Garratix.BusinessLogic.Profile;

public class RoleRes 
{
    public int RoleResID { get; set; }
    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// The Where block lists twenty kinds, and the WhereIn block below repeats the same kinds in
    /// the same order. Keep the two blocks matched when adding or removing a kind.
    /// </summary>
    public string AnbarGhesmatWhere { get; set; }
    public string AnbarTypeWhere { get; set; }
    public string AnbarWhere { get; set; }
    public string BrandWhere { get; set; }
    public string CompanyWhere { get; set; }
    public string DepartmentWhere { get; set; }
    public string FormTypeWhere { get; set; }
    public string FormWhere { get; set; }
    public string LocationWhere { get; set; }
    public string PakhshMarkazWhere { get; set; }
    public string PakhshWhere { get; set; }
    public string ProductGroupWhere { get; set; }
    public string ProductWhere { get; set; }
    public string PubProductTypeWhere { get; set; }
    public string PubProductWhere { get; set; }
    public string SazmanMarkazWhere { get; set; }
    public string SazmanWhere { get; set; }
    public string SkillWhere { get; set; }
    public string TourWhere { get; set; }
    public string UserWhere { get; set; }
    /// <summary>
    /// Each WhereIn string pairs with the Where string of the same prefix, for example
    /// DepartmentWhereIn with DepartmentWhere. All forty are reference types, so an unset one is
    /// null, not empty.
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
    public int? InsertEditDateID { get; set; }
    public int? InsertEditUserID { get; set; }
}
