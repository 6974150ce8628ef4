/*
 * Holds one user's stored filter strings, two per resource kind, a Where form and a WhereIn form,
 * plus read-only Prop properties that choose between them. Each Prop getter trims its Where string
 * and compares it with the exact text "1=1". On a match it returns the WhereIn string; otherwise
 * it returns the Where string unchanged. Thirteen of the twenty pairs have such a Prop. A null
 * Where string makes the matching Prop throw NullReferenceException from Trim.
 */
using System;

namespace Garratix.BusinessLogic.Profile
{
    public class UserRes
    {
        public int UserResID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// The Props return any Where string other than "1=1" unchanged, including an empty string:
        /// "" trims to "", which does not match, so "" is returned rather than the In form.
        /// </summary>
        public string AnbarWhere { get; set; }
        public string AnbarWhereIn { get; set; }
        public string AnbarTypeWhere { get; set; }
        public string AnbarTypeWhereIn { get; set; }
        public string AnbarGhesmatWhere { get; set; }
        public string AnbarGhesmatWhereIn { get; set; }
        public string FormTypeWhere { get; set; }
        public string FormTypeWhereIn { get; set; }
        public string FormWhere { get; set; }
        public string FormWhereIn { get; set; }
        public string LocationWhere { get; set; }
        public string LocationWhereIn { get; set; }
        public string PakhshWhere { get; set; }
        public string PakhshWhereIn { get; set; }
        public string PakhshMarkazWhere { get; set; }
        public string PakhshMarkazWhereIn { get; set; }
        /// <summary>
        /// The ProductGroup, Product, PubProductType, PubProduct, Skill and Location pairs have no
        /// Prop either, so they are read only through their raw properties.
        /// </summary>
        public string ProductGroupWhere { get; set; }
        public string ProductGroupWhereIn { get; set; }
        public string ProductWhere { get; set; }
        public string ProductWhereIn { get; set; }
        public string CompanyWhere { get; set; }
        public string CompanyWhereIn { get; set; }
        public string BrandWhere { get; set; }
        public string BrandWhereIn { get; set; }
        public string PubProductTypeWhere { get; set; }
        public string PubProductTypeWhereIn { get; set; }
        public string PubProductWhere { get; set; }
        public string PubProductWhereIn { get; set; }
        public string SkillWhere { get; set; }
        public string SkillWhereIn { get; set; }
        public string TourWhere { get; set; }
        public string TourWhereIn { get; set; }
        public string SazmanWhere { get; set; }
        public string SazmanWhereIn { get; set; }
        public string SazmanMarkazWhere { get; set; }
        public string SazmanMarkazWhereIn { get; set; }
        public string DepartmentWhere { get; set; }
        public string DepartmentWhereIn { get; set; }
        public string UserWhere { get; set; }
        public string UserWhereIn { get; set; }
        /// <summary>
        /// The stamps are nullable, so a row can exist before they are filled.
        /// </summary>
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        /// <summary>
        /// Returns UserWhere unless it trims to exactly "1=1"; in that case it returns UserWhereIn.
        /// </summary>
        public string UserWhereProp
        {
            get {
                // Trim removes only outer whitespace. " 1=1 " matches and yields UserWhereIn, but
                // "1 = 1", with inner spaces, does not match, and UserWhere is returned as is. The
                // == comparison on strings is ordinal and case-sensitive.
                if (UserWhere.Trim() == "1=1")
                    return UserWhereIn;
                else
                    return UserWhere; 
            }
        }

        public string AnbarWhereProp
        {
            get
            {
                // Same rule. The returned AnbarWhereIn is neither trimmed nor checked, so it may
                // itself be null or empty.
                if (AnbarWhere.Trim() == "1=1")
                    return AnbarWhereIn;
                else
                    return AnbarWhere;
            }
        }

        public string AnbarTypeWhereProp
        {
            get
            {
                // The AnbarGhesmat pair is declared beside this one but has no Prop, so its Where
                // string is used without the "1=1" substitution.
                if (AnbarTypeWhere.Trim() == "1=1")
                    return AnbarTypeWhereIn;
                else
                    return AnbarTypeWhere;
            }
        }

        public string FormTypeWhereProp
        {
            get
            {
                if (FormTypeWhere.Trim() == "1=1")
                    return FormTypeWhereIn;
                else
                    return FormTypeWhere;
            }
        }

        public string FormWhereProp
        {
            get
            {
                if (FormWhere.Trim() == "1=1")
                    return FormWhereIn;
                else
                    return FormWhere;
            }
        }

        public string PakhshWhereProp
        {
            get {
                // Pakhsh and PakhshMarkaz are decided separately, so one can return its In form
                // while the other returns its own Where.
                if (PakhshWhere.Trim() == "1=1")
                    return PakhshWhereIn;
                else
                    return PakhshWhere;
            }
        }

        public string PakhshMarkazWhereProp
        {
            get {
                if (PakhshMarkazWhere.Trim() == "1=1")
                    return PakhshMarkazWhereIn;
                else
                    return PakhshMarkazWhere; 
            }
        }

        public string CompanyWhereProp
        {
            get {
                if (CompanyWhere.Trim() == "1=1") 
                    return CompanyWhereIn;
                else
                    return CompanyWhere;
            }
        }

        public string BrandWhereProp
        {
            get {
                if (BrandWhere.Trim() == "1=1")
                    return BrandWhereIn;
                else
                    return BrandWhere;
            }
        }

        public string TourWhereProp
        {
            get {
                if (TourWhere.Trim() == "1=1")
                    return TourWhereIn;
                else
                    return TourWhere; }
        }

        public string SazmanWhereProp
        {
            get
            {
                if (SazmanWhere.Trim() == "1=1")
                    return SazmanWhereIn;
                else
                    return SazmanWhere;
            }
        }

        public string SazmanMarkazWhereProp
        {
            get
            { 
                if (SazmanMarkazWhere.Trim() == "1=1")
                    return SazmanMarkazWhereIn;
                else
                    return SazmanMarkazWhere; 
            }
        }

        public string DepartmentWhereProp
        {
            get { 
                if (DepartmentWhere.Trim() == "1=1")
                    return DepartmentWhereIn;
                else
                    return DepartmentWhere; 
            }
        }


    }
}
